// Stand-in for the UnityScript runtime helpers (UnityScript.Lang) that scripts compiled from UnityScript call.
using System.Collections;
using System.Globalization;

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        public static IEnumerator EmptyEnumerator { get { return new object[0].GetEnumerator(); } }
    }

    public static class UnityBuiltins
    {
        public static float parseFloat(int value) { return value; }
        public static float parseFloat(float value) { return value; }
        public static float parseFloat(string value) { float f; return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : float.NaN; }
    }
}
