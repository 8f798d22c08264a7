using App.GarbeVel.Lanvivex.Droid.Effects;
using App.GarbeVel.Lanvivex.Droid.Renderer;
using App.GarbeVel.Lanvivex.Droid.Services;
using Winton.Core.App;
using Winton.Core.App.Service;
using Xamarin.Forms;

[assembly: Dependency(typeof(CommonLib))]
[assembly: Dependency(typeof(CameraProvider))]
[assembly: Dependency(typeof(WebFileCenter))]

[assembly: ResolutionGroupName("Lanvivex")]
[assembly: ExportEffect(typeof(ButtonPaddingEffect), "ButtonPaddingEffect")]
[assembly: ExportEffect(typeof(NoBorderEffect), "NoBorderEffect")]
[assembly: ExportEffect(typeof(ColorBorderEffect), "ColorBorderEffect")]

[assembly: ExportRenderer(typeof(WuiEntry), typeof(WuiEntryRenderer))]
[assembly: ExportImageSourceHandler(typeof(WebImageSource), typeof(WebImageSourceHandler))]
