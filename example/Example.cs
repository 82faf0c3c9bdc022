#:project ../src/TMPFontManager.csproj
// The start: plays Unity, starting the component, and TextMesh Pro, requesting each argument.
using System.Reflection;
using TMPro;

typeof(TMPFontManager).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance)!
  .Invoke(new TMPFontManager(), null);
foreach (string argument in args)
{
  string[] parts = argument.Split(':', 2);
  UnityEngine.Object? asset = parts[0] switch
  {
    "font" => TMP_Text.OnFontAssetRequest(0, parts[1]),
    "material" => TMP_Text.OnMaterialAssetRequest(0, parts[1]),
    "sprite" => TMP_Text.OnSpriteAssetRequest(0, parts[1]),
    _ => null
  };
  Console.WriteLine(argument + " -> " + (asset?.name ?? "not found"));
}
