/*
 * Holds one named attribute with an integer index and a string value. GetTemplete returns a
 * shallow copy that keeps Name and Index but replaces Value with the string from ka.lp.D().
 */
namespace LORMEVEL.Conversion
{
    public class ConversionAttribute
    {
        public int Index { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }

        public override string ToString()
        {
            return string.Format(ka.lp.fM(), Name, Value);
        }

        public ConversionAttribute GetTemplete()
        {
            ConversionAttribute att = MemberwiseClone() as ConversionAttribute;
            att.Value = ka.lp.D();
            return att;
        }
    }
}
