/*
 * Provides a static Init method; its body is empty, so calling it changes nothing.
 */
using ObjCRuntime;
using UIKit;
using Foundation;

namespace ElnoNix
{
    public class AirshipAutomation
    {
        public static void Init()
        {
        }
    }
}
