/*
 * Grid combo-box cell that holds PickupTimeSpanModel values: edited text is parsed back into a new
 * model, and stored values are shown through the model's ToString.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace TalraFen.Models
{
    public class CustomComboBoxCell : DataGridViewComboBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // FromString throws when no PickupTimeSpan member matches the text.
            return PickupTimeSpanModel.FromString(formattedValue as string);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            var model = value as PickupTimeSpanModel;

            // A null value is shown as the unknown-span message.
            if (value == null)
                return Messages.XmlManager_Cell_Phase6_Siri_Unknown;
            else
                return model.ToString();
        }
    }
}
