/*
 * Wraps the map library's default image factory so that each descriptor with a non-empty Id is
 * converted to a UIImage once and then reused; descriptors without an Id are converted again on
 * every call.
 */
using Maui.GoogleMaps.iOS;
using Maui.GoogleMaps.iOS.Factories;
using System.Collections.Concurrent;

namespace SyleVel.LorsaRio.MobileApps.Core.Platforms.iOS;

public class CachingImageFactory : IImageFactory
{
    public UIKit.UIImage ToUIImage(global::Maui.GoogleMaps.BitmapDescriptor descriptor, Microsoft.Maui.IMauiContext mauiContext)
    {
        // Get Default ImageFactory from the framework
        var defaultFactory = DefaultImageFactory.Instance;

        if (!string.IsNullOrEmpty(descriptor.Id))
        {
            // Under concurrent calls for the same Id, the factory delegate may run more than once,
            // but only one image is stored and returned.
            return _cache.GetOrAdd(descriptor.Id, _ => defaultFactory.ToUIImage(descriptor, mauiContext));
        }

        return defaultFactory.ToUIImage(descriptor, mauiContext);
    }

    private readonly ConcurrentDictionary<string,UIKit.UIImage> _cache = new();
}
