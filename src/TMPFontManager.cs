/*
 * Answers TextMeshPro's static requests for font assets, materials and sprite assets by name,
 * loading each one synchronously through Addressables and caching it per name. Repeat requests for
 * the same name return the cached object without loading again. The handlers only receive requests
 * after Start has subscribed them.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.AddressableAssets;

public class TMPFontManager: MonoBehaviour
{
  private Dictionary<string, TMP_FontAsset> _fonts = new Dictionary<string, TMP_FontAsset>();
  private Dictionary<string, Material> _materials = new Dictionary<string, Material>();
  private Dictionary<string, TMP_SpriteAsset> _spriteAssets = new Dictionary<string, TMP_SpriteAsset>();

  private void Start()
  {
    TMP_Text.OnFontAssetRequest += OnFontAssetRequest;
    TMP_Text.OnMaterialAssetRequest += OnMaterialAssetRequest;
    TMP_Text.OnSpriteAssetRequest += OnSpriteAssetRequest;
  }

  private TMP_FontAsset OnFontAssetRequest(
    int e,
    string fontAssetName)
  {
    Debug.Log(fontAssetName + " font requested");

    // On a cache miss, WaitForCompletion blocks until the load finishes; for example, the name
    // "Arial" loads the address "Fonts & Materials/Arial.asset".
    if (!_fonts.TryGetValue(fontAssetName, out TMP_FontAsset fontAsset))
    {
      fontAsset = Addressables.LoadAssetAsync<TMP_FontAsset>(
        "Fonts & Materials/" + fontAssetName + ".asset"
      ).WaitForCompletion();

      // Add throws on a duplicate key, but the failed TryGetValue above ensures the name is not
      // yet cached.
      _fonts.Add(fontAssetName, fontAsset);
    }

    return fontAsset;
  }

  private Material OnMaterialAssetRequest(
    int e,
    string materialName)
  {
    Debug.Log(materialName + " material requested");

    if (!_materials.TryGetValue(materialName, out Material material))
    {
      // Materials share the fonts' address folder but use the .mat extension.
      material = Addressables.LoadAssetAsync<Material>(
        "Fonts & Materials/" + materialName + ".mat"
      ).WaitForCompletion();

      _materials.Add(materialName, material);
    }

    return material;
  }

  private TMP_SpriteAsset OnSpriteAssetRequest(
    int e,
    string spriteAssetName)
  {
    Debug.Log(spriteAssetName + " sprite asset requested");

    if (!_spriteAssets.TryGetValue(spriteAssetName, out TMP_SpriteAsset spriteAsset))
    {
      // Sprite assets are loaded from their own "Sprite Assets/" folder with the .asset extension.
      spriteAsset = Addressables.LoadAssetAsync<TMP_SpriteAsset>(
        "Sprite Assets/" + spriteAssetName + ".asset"
      ).WaitForCompletion();

      _spriteAssets.Add(spriteAssetName, spriteAsset);
    }

    return spriteAsset;
  }
}
