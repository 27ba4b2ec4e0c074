/*
 * Reads every non-public static property of the generated Resources class whose type is Bitmap,
 * failing if any of them returns null.
 */
using System.Drawing;
using System.Reflection;
using Xunit;

namespace phd {
    public class ResourcesTests {
        [Fact]
        public void EveryImageLoads() {
            foreach (PropertyInfo property in typeof(Properties.Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)) {
                if (property.PropertyType == typeof(Bitmap))
                    Assert.NotNull(property.GetValue(null));
            }
        }
    }
}
