/*
 * Builds the screens' layouts in code. Fields lays captions and inputs out as a two-column table
 * with the buttons under the inputs. Grid docks a tool row above a read-only, full-row grid that
 * hides any Id column.
 */
using System.Windows.Forms;

namespace Avatar
{
    /// <summary>The two layouts of the screens: captioned fields over a row of buttons, and a grid under a tool row.</summary>
    public static class FormHelper
    {
        public static Button Button(string text, System.EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        public static void Fields(Form form, string[] captions, Control[] fields, params Button[] buttons)
        {
            var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(12) };
            // With two columns, each caption lands in column 0 and its field in column 1 of the
            // next row. The captions array needs at least as many entries as fields.
            for (int i = 0; i < fields.Length; i++)
            {
                table.Controls.Add(new Label { Text = captions[i], AutoSize = true, Anchor = AnchorStyles.Left });
                fields[i].Width = 220;
                table.Controls.Add(fields[i]);
            }
            var row = new FlowLayoutPanel { AutoSize = true };
            row.Controls.AddRange(buttons);
            // The buttons go under the last field: with three fields they land in column 1, row 3.
            table.Controls.Add(row, 1, fields.Length);
            form.Controls.Add(table);
        }

        public static DataGridView Grid(Form form, params Control[] tools)
        {
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            // Columns are regenerated for every new DataSource, so the Id column is hidden again
            // after each binding.
            grid.DataBindingComplete += (s, e) =>
            {
                if (grid.Columns.Contains("Id")) grid.Columns["Id"].Visible = false;
            };
            var row = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            row.Controls.AddRange(tools);
            // The grid is added before the tool row so the row docks at the top and the filling
            // grid takes the space below it.
            form.Controls.Add(grid);
            form.Controls.Add(row);
            form.ClientSize = new System.Drawing.Size(800, 500);
            return grid;
        }
    }
}
