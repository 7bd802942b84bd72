/*
 * Builds a four-field dialog whose OK button sends the four texts to the register and then always
 * closes the form, whatever the answer.
 */
using System;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Euro changeover dates and rate: OK sends them with SetEuroSwitchDate.
    /// </summary>
    public class EuroDatum : Form
    {
        public Tuple<int, string> valasz;

        public EuroDatum()
        {
            TextBox elo = Dialogs.Field(this, "Előkészítés kezdete");
            TextBox valt = Dialogs.Field(this, "Átállás dátuma");
            TextBox zar = Dialogs.Field(this, "Lezárás dátuma");
            TextBox arf = Dialogs.Field(this, "Árfolyam");
            Dialogs.Buttons(this, "Euró dátumok", () =>
            {
                // No field is parsed here, so any text, even an empty one, reaches
                // SetEuroSwitchDate; the caller reads the result from valasz.
                valasz = NR330.SetEuroSwitchDate(elo.Text, valt.Text, zar.Text, arf.Text);
                return true;
            });
        }
    }
}
