using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters.Binary;
using DBUtility;



using DBEmr.DAL;
using DBEmr.BLL;

namespace Usual.TheCtrl
{
    public abstract class TheDataGrid
    {
        public TheDataGrid()
        {
        }

        /// <summary>
        /// The grid source must be a DataTable, or the next line throws NullReferenceException.
        /// Styles whose column name is missing from the table are skipped. The table style's
        /// MappingName has to equal the TableName, or the grid ignores the style.
        /// </summary>
        public static void SetDataGridStyle(ref DataGrid dataGrid, object[][] dgtStyles)
        {
            DataTable dataTable = dataGrid.DataSource as DataTable;
            DataGridTableStyle dataGridTableStyle = new DataGridTableStyle();
            dataGridTableStyle.MappingName = dataTable.TableName;
            for (int i = 0; i < dgtStyles.Length; i++)
            {
                if (dataTable.Columns.Contains(dgtStyles[i][0].ToString()))
                {
                    SetDataGridColumnStyle(ref dataGridTableStyle, dgtStyles[i]);
                }
            }
            if (dataGrid.TableStyles != null) { dataGrid.TableStyles.Clear(); }
            dataGrid.TableStyles.Add(dataGridTableStyle);
        }

        /// <summary>
        /// Each entry is {column name, header, HorizontalAlignment, readOnly, width int, row height
        /// int, Color}, and wrong types throw InvalidCastException. The width is set on the column;
        /// height and colour are set on the whole table style, so the last column processed wins.
        /// </summary>
        public static void SetDataGridColumnStyle(ref DataGridTableStyle dataGridTableStyle, object[] dgcStyles)
        {
            //设置尺寸
            DataGridTextBoxColumn dataGridTextBoxColumn = new DataGridTextBoxColumn();
            dataGridTextBoxColumn.MappingName = (string)dgcStyles[0];
            dataGridTextBoxColumn.HeaderText = (string)dgcStyles[1];
            dataGridTextBoxColumn.Alignment = (HorizontalAlignment)dgcStyles[2];
            dataGridTextBoxColumn.ReadOnly = (bool)dgcStyles[3];
            dataGridTextBoxColumn.Width = (int)dgcStyles[4];

            dataGridTableStyle.PreferredRowHeight = (int)dgcStyles[5];
            dataGridTableStyle.AlternatingBackColor = (Color)dgcStyles[6];
            dataGridTableStyle.RowHeadersVisible = false;
            dataGridTableStyle.ColumnHeadersVisible = false;
            dataGridTableStyle.AllowSorting = false;
            dataGridTableStyle.ReadOnly = true;
            dataGridTableStyle.GridColumnStyles.Add(dataGridTextBoxColumn);
        }
    }
}
