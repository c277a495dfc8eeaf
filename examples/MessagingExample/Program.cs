using System;
using System.Configuration;
using TORVORIO.Messaging.Objects;

namespace MessagingExample
{
    /// <summary>
    /// Usage: MessagingExample.exe IMAGE [TARGET] [SECONDS]. Reads the ad image from the
    /// "ad images" folder under the Web setting.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string image = args.Length > 0 ? args[0] : "banner.png";
            string target = args.Length > 1 ? args[1] : "https://example.com/offer";
            int seconds = args.Length > 2 ? int.Parse(args[2]) : 30;
            var ad = TORVORIOObjects.AdInfo.GetByInfo(image, target, seconds);
            if (ad == null)
            {
                Console.WriteLine("No ad image named {0} under {1}", image, ConfigurationManager.AppSettings["Web"] + @"\ad images\");
                return 1;
            }
            Console.WriteLine("Ad {0}: {1} bytes, target {2}, shown {3} seconds", image, ad.imageBytes.Length, ad.url, ad.rotationSeconds);
            return 0;
        }
    }
}
