// Stand-in for Maui.GoogleMaps.iOS.Factories: IImageFactory, which turns a marker's
// BitmapDescriptor into the UIImage drawn on the map, and DefaultImageFactory. Nothing is drawn,
// so the default factory gives a new, empty UIImage for each descriptor.
using Microsoft.Maui;
using UIKit;

namespace Maui.GoogleMaps.iOS.Factories
{
    public interface IImageFactory
    {
        UIImage ToUIImage(BitmapDescriptor descriptor, IMauiContext mauiContext);
    }

    public sealed class DefaultImageFactory : IImageFactory
    {
        public static DefaultImageFactory Instance { get; } = new DefaultImageFactory();

        public UIImage ToUIImage(BitmapDescriptor descriptor, IMauiContext mauiContext) => new UIImage();
    }
}
