/*
 * Builds a three-page test form definition in which each page names a background image. Each item
 * is placed by pixel Location and Size on the page whose PageID it carries. Control kinds are
 * given as type name strings and cover checkboxes, text boxes and signature panels.
 */
using System.Drawing;

namespace NorviTec.Cls.Test
{
    public class DorlevioGlobalGarant : ITestInit
    {
        public DataForm InitTest()
        {
            // The form's base data comes from this class's own type; pages and items are added to
            // it afterwards.
            DataForm result = DataForm.DataFormFromType(GetType());

            // The PageID values 1 to 3 set here are the ones the items below refer to.
            result.Pages.Add(new DataPage { PageID = 1, ImageName = "dorlevio-global-garant-p1.png" });
            result.Pages.Add(new DataPage { PageID = 2, ImageName = "dorlevio-global-garant-p2.png" });
            result.Pages.Add(new DataPage { PageID = 3, ImageName = "dorlevio-global-garant-p3.png" });

            // zena and muz share the CheckGroup value "pohlavie", which ties the two checkboxes
            // into one group.
            result.Items.Add(new DataItem { Name = "zena", FriendlyName = "", CheckGroup = "pohlavie", Location = new Point(746, 412), ControlType = "System.Windows.Forms.CheckBox", Size = new Size(18, 18), FontName = "Arial", FontSize = 10, BackColor = "Yellow", Validation = "", Hint = "", PageID = 1, });
            result.Items.Add(new DataItem { Name = "muz", FriendlyName = "", CheckGroup = "pohlavie", Location = new Point(806, 412), ControlType = "System.Windows.Forms.CheckBox", Size = new Size(18, 18), FontName = "Arial", FontSize = 10, BackColor = "Yellow", Validation = "", Hint = "", PageID = 1 });
            // "nnt(this)" is a validation expression held as text. Its empty counterpart is
            // left blank on the other items.
            result.Items.Add(new DataItem { Name = "prizvisko", FriendlyName = "Priezvisko", Location = new Point(171, 442), ControlType = "System.Windows.Forms.TextBox", Size = new Size(367, 18), FontName = "Arial", FontSize = 10, BackColor = "Yellow", Validation = "nnt(this)", Hint = "Zadajte priezvisko", PageID = 1 });
            result.Items.Add(new DataItem { Name = "meno", FriendlyName = "Meno", Location = new Point(594, 442), ControlType = "System.Windows.Forms.TextBox", Size = new Size(235, 18), FontName = "Arial", FontSize = 10, BackColor = "Yellow", Validation = "nnt(this)", Hint = "Zadajte meno", PageID = 1 });

            // Both signature panels carry PageID 3, so they land on the third page entry added
            // above.
            result.Items.Add(new DataItem { Name = "podpis-poisteny", Location = new Point(303, 1569), ControlType = "NorviTec.SignPanel", Size = new Size(206, 62), FontName = "Arial", FontSize = 8, BackColor = "Yellow", Validation = "", PageID = 3 });
            result.Items.Add(new DataItem { Name = "podpis-poistnik", Location = new Point(523, 1586), ControlType = "NorviTec.SignPanel", Size = new Size(226, 44), FontName = "Arial", FontSize = 8, BackColor = "Yellow", Validation = "", PageID = 3 });

            return result;
        }
    }
}
