using System;
using System.IO;
using System.Reflection;
using TMPro;
using Xunit;

public class TMPFontManagerTests
{
  // Plays Unity: starts a new component in a fresh folder that holds one asset file.
  private static void Host(string assetFile)
  {
    Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
    Directory.CreateDirectory(Path.GetDirectoryName(assetFile));
    File.WriteAllText(assetFile, "");
    typeof(TMPFontManager).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance)
      .Invoke(new TMPFontManager(), null);
  }

  // Only the asset's own address holds a file; the same instance shows one load.
  private static void AssertLoadedOnce<T>(Func<int, string, T> request) where T: class
  {
    T asset = request(0, "A");
    Assert.NotNull(asset);
    Assert.Same(asset, request(0, "A"));
  }

  [Fact]
  public void FontIsLoadedOnceFromItsAddress()
  {
    Host("Fonts & Materials/A.asset");
    AssertLoadedOnce(TMP_Text.OnFontAssetRequest);

    // A missing name gives null, and the null is kept after its file appears.
    Assert.Null(TMP_Text.OnFontAssetRequest(0, "B"));
    File.WriteAllText("Fonts & Materials/B.asset", "");
    Assert.Null(TMP_Text.OnFontAssetRequest(0, "B"));
  }

  [Fact]
  public void MaterialIsLoadedOnceFromItsAddress()
  {
    Host("Fonts & Materials/A.mat");
    AssertLoadedOnce(TMP_Text.OnMaterialAssetRequest);
  }

  [Fact]
  public void SpriteAssetIsLoadedOnceFromItsAddress()
  {
    Host("Sprite Assets/A.asset");
    AssertLoadedOnce(TMP_Text.OnSpriteAssetRequest);
  }
}
