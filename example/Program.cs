// An example of the library: the stored licence, one image's size, then each key given on the command line.
using System;

namespace phd {
    static class Program {
        static void Main(string[] args) {
            Console.WriteLine("Licensed: " + DataGen.IsLicensed());
            Console.WriteLine("Image 'about': " + Properties.Resources.about.Size);
            foreach (string key in args)
                Console.WriteLine("'" + key + "': user id " + DataGen.GetUserKeyId(key) + ", valid: " + DataGen.IsValid(key));
        }
    }
}
