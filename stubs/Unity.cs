// A plain stand-in for Unity, TextMesh Pro and Addressables: only what TMPFontManager calls.
using System;
using System.IO;

namespace UnityEngine
{
  public class Object
  {
    public string name;
  }

  public class MonoBehaviour: Object
  {
  }

  public class Material: Object
  {
  }

  public static class Debug
  {
    public static void Log(object message)
    {
      Console.WriteLine(message);
    }
  }
}

namespace TMPro
{
  public class TMP_FontAsset: UnityEngine.Object
  {
  }

  public class TMP_SpriteAsset: UnityEngine.Object
  {
  }

  public class TMP_Text
  {
    public static Func<int, string, TMP_FontAsset> OnFontAssetRequest;
    public static Func<int, string, UnityEngine.Material> OnMaterialAssetRequest;
    public static Func<int, string, TMP_SpriteAsset> OnSpriteAssetRequest;
  }
}

namespace UnityEngine.AddressableAssets
{
  public static class Addressables
  {
    // An address is a file's path under the working directory; with no file the load fails.
    public static LoadHandle<T> LoadAssetAsync<T>(object key) where T: Object, new()
    {
      string path = key.ToString();
      return new LoadHandle<T>(File.Exists(path) ? new T { name = Path.GetFileNameWithoutExtension(path) } : null);
    }
  }

  public class LoadHandle<T>(T asset)
  {
    public T WaitForCompletion()
    {
      return asset;
    }
  }
}
