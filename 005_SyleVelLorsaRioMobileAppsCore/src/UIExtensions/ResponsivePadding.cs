/*
 * Turns a comma-separated padding string from XAML into a Thickness scaled by a unit taken from
 * the main display's size and density. The markup extension parses the text as en-US doubles and
 * picks an overload by count: four values become left, top, right and bottom, two become
 * horizontal and vertical, and any other count uses only the first value. Every static property
 * and Padding overload recomputes the unit on each call from DeviceDisplay, so results follow the
 * display info current at that moment.
 */
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;

namespace SyleVel.LorsaRio.MobileApps.Core.UIExtensions;

public class ResponsivePaddingMarkUpExtension : IMarkupExtension
{
    public object Padding { get; set; }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        if (string.IsNullOrWhiteSpace((string)Padding))
            throw new Exception("Padding required when using this extension");

        string[] split = Convert.ToString(Padding).Split(',');
        List<double> doubles = new List<double>();
        foreach (string item in split)
        {
            // Parsing with en-US means decimals must use '.' whatever the device culture; an item
            // that is not a number throws FormatException out of ProvideValue.
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");

            double val = double.Parse(item, provider);
            doubles.Add(val);
        }

        // For example "1,2" gives two values, so Padding(1, 2) yields horizontal 1 unit and
        // vertical 2 units.
        if (doubles.Count == 4)
        {
            return ResponsivePadding.Padding(doubles[0], doubles[1], doubles[2], doubles[3]);
        }
        else if (doubles.Count == 2)
        {
            return ResponsivePadding.Padding(doubles[0], doubles[1]);
        }

        // Reached for one value and also for three or five or more, where everything after the
        // first value is dropped.
        return ResponsivePadding.Padding(doubles[0]);
    }
}


public class ResponsivePadding
{
    /// <summary>
    /// Base unit in device-independent units; the display term from ResizedPaddingUnit is added to
    /// it.
    /// </summary>
    private static readonly double singlePaddingUnit = 1.3479;

    public static double ResizedPaddingUnit()
    {
        var displayInfo = DeviceDisplay.Current.MainDisplayInfo;
        // Averages height and width, divides by 800 and by density; e.g. 2400 by 1080 at density 3
        // gives 1740 / 800 / 3 = 0.725, so the unit is 1.3479 + 0.725 = 2.0729.
        var lenDisplay = ((double)displayInfo.Height + (double)displayInfo.Width) / 2 / 800 / (double)displayInfo.Density;

        return singlePaddingUnit + lenDisplay;
    }

    public static Thickness PaddingStandard
    {
        get { return new Thickness(ResizedPaddingUnit()); }
    }

    public static Thickness PaddingDouble
    {
        get { return new Thickness(ResizedPaddingUnit() * 2); }
    }

    public static Thickness PaddingHalf
    {
        get { return new Thickness(ResizedPaddingUnit() / 2); }
    }

    public static Thickness SpacingStandard
    {
        get { return new Thickness(ResizedPaddingUnit()); }
    }

    public static Thickness SpacingDouble
    {
        get { return new Thickness(ResizedPaddingUnit() * 2); }
    }

    public static Thickness SapacingHalf
    {
        get { return new Thickness(ResizedPaddingUnit() / 2); }
    }

    public static Thickness SapacingHalfQuarter
    {
        get { return new Thickness(ResizedPaddingUnit() / 3); }
    }

    public static Thickness SapacingQuarter
    {
        get { return new Thickness(ResizedPaddingUnit() / 4); }
    }

    public static Thickness SapacingEight
    {
        get { return new Thickness(ResizedPaddingUnit() / 8); }
    }

    /// <summary>
    /// Each argument counts units, so Padding(2, 1, 2, 1) with a unit of 2.0729 gives 4.1458,
    /// 2.0729, 4.1458, 2.0729.
    /// </summary>
    public static Thickness Padding(double leftU = 1, double topU = 1, double rightU = 1, double bottomU = 1)
    {
        return new Thickness(
                leftU * ResizedPaddingUnit(),
                topU * ResizedPaddingUnit(),
                rightU * ResizedPaddingUnit(),
                bottomU * ResizedPaddingUnit());
    }

    public static Thickness Padding(double horizontalU = 1, double verticalU = 1)
    {
        return new Thickness(
                horizontalU * ResizedPaddingUnit(),
                verticalU * ResizedPaddingUnit());
    }

    public static Thickness Padding(double units = 1)
    {
        return new Thickness(
                units * ResizedPaddingUnit());
    }
}
