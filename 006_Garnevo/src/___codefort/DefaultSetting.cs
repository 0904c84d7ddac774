/*
 * Setting bag that registers one entry at construction, with a decoded name, Warning severity and
 * a value built by PropertyBag.dnx.
 */
namespace ___codefort
{
    internal class DefaultSetting: PropertyBag
    {
        public DefaultSetting()
        {
            dnw(StringDecoder.qfy("~I^VS^]SZ\u001FOWFLV\\^S\u001FRZRPMF"), PropertyBag.dnx(cjq.wxe(agu.duA, cjq.wxd)), ErrorSeverityLevel.Warning);


        }
    }
}
