using System.Reflection;


[System.Diagnostics.DebuggerNonUserCode()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
internal sealed class ImageResources
{
    internal ImageResources() {
    }

    internal static System.Resources.ResourceManager GetResourceManager() {
        if ((object.ReferenceEquals(resourceMan, null))) {
            System.Resources.ResourceManager temp = new System.Resources.ResourceManager(ResourceStrings.wk(-959945751), typeof(ImageResources).Assembly);
            resourceMan = temp;
        }

        return resourceMan;
    }

    internal static System.Globalization.CultureInfo GetCulture() {
        return resourceCulture;
    }

    internal static void SetCulture(System.Globalization.CultureInfo culture) {
        resourceCulture = culture;
    }

    internal static System.Drawing.Bitmap GetBitmap01() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945765), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap02() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946698), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap03() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946740), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap04() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946643), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap05() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946639), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap06() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946678), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap07() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946589), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap08() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946561), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap09() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946613), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap10() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946596), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap11() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946527), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap12() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946501), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap13() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946538), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap14() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946463), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap15() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946440), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap16() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946465), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap17() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946384), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap18() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946415), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap19() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946324), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap20() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946361), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap21() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946351), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap22() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946261), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap23() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946299), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap24() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959946284), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap25() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945181), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap26() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945166), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap27() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945215), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap28() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945186), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap29() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945091), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap30() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945124), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap31() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945030), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap32() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945062), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap33() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959944972), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap34() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945015), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap35() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959944925), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap36() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959944904), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap37() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959944937), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap38() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959944858), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap39() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959944843), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap40() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959944894), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap41() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959944865), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap42() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959944799), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap43() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959944776), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap44() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959944820), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap45() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959944731), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap46() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959944706), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap47() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959944748), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap48() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945685), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap49() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945715), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap50() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945629), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap51() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945658), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap52() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945639), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap53() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945540), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap54() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945592), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap55() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945500), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap56() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945488), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap57() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945513), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap58() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945434), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap59() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945419), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap60() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945468), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap61() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945447), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetBitmap62() {
        object obj = GetResourceManager().GetObject(ResourceStrings.wk(-959945346), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    private static System.Resources.ResourceManager resourceMan;

    private static System.Globalization.CultureInfo resourceCulture;
}
