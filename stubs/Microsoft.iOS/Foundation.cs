// Stand-in for Apple's Foundation framework (Microsoft.iOS): the object, string, number,
// collection and URL types the app passes to the native SDKs, holding their values in .NET types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Foundation
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) => Name = name;
        public string Name { get; }
    }

    public class NSObject : IDisposable
    {
        public virtual string Description => ToString();
        public virtual void Dispose() { }
    }

    public class NSString : NSObject
    {
        readonly string _value;
        public NSString(string value) => _value = value;
        public static explicit operator NSString(string value) => new NSString(value);
        public static implicit operator string(NSString value) => value?._value;
        public override string ToString() => _value;
        public override bool Equals(object obj) => obj is NSString other && other._value == _value;
        public override int GetHashCode() => _value?.GetHashCode() ?? 0;
    }

    public class NSNumber : NSObject
    {
        readonly object _value;
        public NSNumber(int value) => _value = value;
        public NSNumber(bool value) => _value = value;
        /// <summary>
        /// A bool gives "True" or "False" here; on iOS an NSNumber made from a bool reads as 1 or
        /// 0.
        /// </summary>
        public override string ToString() => Convert.ToString(_value, System.Globalization.CultureInfo.InvariantCulture);
    }

    public class NSData : NSObject
    {
        readonly byte[] _bytes;
        public NSData(byte[] bytes) => _bytes = bytes;
        public Stream AsStream() => new MemoryStream(_bytes, false);
    }

    public class NSUrl : NSObject
    {
        readonly Uri _uri;
        public NSUrl(string url) => _uri = new Uri(url);
        public string Scheme => _uri.Scheme;
        public override string ToString() => _uri.OriginalString;
    }

    public class NSUrlRequest : NSObject
    {
        public NSUrlRequest(NSUrl url) => Url = url;
        public NSUrl Url { get; }
    }

    public class NSError : NSObject { }

    public class NSArray : NSObject
    {
        readonly NSObject[] _items;
        public NSArray(params NSObject[] items) => _items = items;
        public nuint Count => (nuint)_items.Length;
        public T GetItem<T>(nuint index) where T : NSObject => (T)_items[(int)index];
    }

    public class NSSet<T> : NSObject, IEnumerable<T> where T : NSObject
    {
        readonly HashSet<T> _items;
        public NSSet(params T[] items) => _items = new HashSet<T>(items);
        public bool Contains(T item) => _items.Contains(item);
        public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class NSDictionary : NSObject
    {
        protected readonly Dictionary<NSObject, NSObject> Items = new();

        public NSDictionary() { }
        public NSDictionary(NSObject[] keys, NSObject[] values)
        {
            for (var i = 0; i < keys.Length; i++)
                Items[keys[i]] = values[i];
        }

        public NSObject[] Keys => Items.Keys.ToArray();
        public bool ContainsKey(NSObject key) => Items.ContainsKey(key);
        public NSObject this[NSObject key] => Items.TryGetValue(key, out var value) ? value : null;

        /// <summary>The property-list text form, e.g. {aps = {alert = Hi;}; "^d" = "app://x";}.</summary>
        public override string Description =>
            "{" + string.Concat(Items.Select(i => $"{Quote(i.Key)} = {Value(i.Value)};")) + "}";

        /// <summary>
        /// Nested dictionaries are written inline on the same line, whereas Foundation's own
        /// description puts each entry on its own indented line.
        /// </summary>
        static string Value(NSObject value) => value is NSDictionary d ? d.Description : Quote(value);
        static string Quote(NSObject value)
        {
            var text = value?.ToString() ?? "";
            return text.All(c => char.IsLetterOrDigit(c) || c == '_') && text.Length > 0 ? text : "\"" + text + "\"";
        }
    }

    public class NSDictionary<TKey, TValue> : NSDictionary where TKey : NSObject where TValue : NSObject
    {
        public NSDictionary(TKey[] keys, TValue[] values) : base(keys, values) { }

        public static NSDictionary<TKey, TValue> FromObjectsAndKeys(TValue[] objects, TKey[] keys, nint count) =>
            new(keys.Take((int)count).ToArray(), objects.Take((int)count).ToArray());
    }

    public class NSAttributedString : NSObject
    {
        public NSAttributedString(string text, UIKit.UIFont font)
        {
            Value = text;
            Font = font;
        }

        public string Value { get; }
        public UIKit.UIFont Font { get; }

        /// <summary>Draws the text into the current PDF page (UIKit's NSStringDrawing).</summary>
        public void DrawString(CoreGraphics.CGPoint point) =>
            UIKit.UIGraphicsPdfRendererContext.Current?.DrawText(Value, Font.PointSize, point);

        public override string ToString() => Value;
    }

    public struct NSOperatingSystemVersion
    {
        public NSOperatingSystemVersion(nint major, nint minor, nint patchVersion)
        {
            Major = major;
            Minor = minor;
            PatchVersion = patchVersion;
        }

        public nint Major;
        public nint Minor;
        public nint PatchVersion;
    }

    public class NSProcessInfo : NSObject
    {
        public static NSProcessInfo ProcessInfo { get; } = new();

        /// <summary>
        /// The patch number is not compared. A request for 17.4.1 counts as met on a 17.4 device
        /// here, but not on iOS.
        /// </summary>
        public bool IsOperatingSystemAtLeastVersion(NSOperatingSystemVersion version) =>
            UIKit.UIDevice.CurrentDevice.CheckSystemVersion((int)version.Major, (int)version.Minor);
    }
}
