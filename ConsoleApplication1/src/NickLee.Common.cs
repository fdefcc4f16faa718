/*
 * Renders a DataGridView as a printed report or as an .xls workbook, both with one layout: a
 * title, annotation strings two per line, a header of the chosen columns, the data rows and
 * optional footer text. colindex picks which grid columns appear and in what order. Print is
 * called from each PrintPage event. The static _rows holds the next row to draw across pages, so
 * the title, annotations and header are drawn only while it is 0, and HasMorePages is set when a
 * page fills. Export writes the same layout with MyXls and saves it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using org.in2bits.MyXls;

namespace  ConsoleApplication1
{
   internal class ExportPrint
    {
        /// <summary>
        /// Annotation strings, which Print and Export take in pairs: entries at even indexes go on
        /// the left and entries at odd indexes on the right.
        /// </summary>
        string[] others;
        string Title;
        /// <summary>
        /// Index of the next grid row to print, shared by every instance; Print starts its row loop
        /// here and adds one per row drawn, but never resets it.
        /// </summary>
        public static int _rows;
        /// <summary>
        /// Counts page breaks, one for each page that filled before the rows ran out.
        /// </summary>
        public static int _count;
        private Font _headfont;

        public Font Headfont
        {
            get { return _headfont; }
            set { _headfont = value; }
        }
        /// <summary>
        /// The title is drawn as the centered heading when printing and written as the merged top
        /// cell in Excel.
        /// </summary>
        public ExportPrint( string title,  string[] other)
        {
            Title = title;
            others = other;
        }
        /// <summary>
        /// colwidth holds each printed column's share of the width as a fraction. colindex needs at
        /// least as many entries, since printed column k reads grid column colindex[k]; footstring
        /// may be null.
        /// </summary>
        public void Print( PrintPageEventArgs e, DataGridView dv,int[] colindex,double[] colwidth,string[] footstring)
        {
            Font p = new Font("微软雅黑", 16, FontStyle.Bold);
			string str=Title;//获取表头内容
			int tewidth=TextRenderer.MeasureText(str, p).Width;
			int x=40;
			int y=50;
            // colcount becomes the running sum, so colcount[j] is column j's right edge as a
            // fraction: colwidth {0.2, 0.3, 0.5} gives {0.2, 0.5, 1.0}.
            double[] colcount = new  double[colwidth.Length];
			int charindex=0;
            double _1col=0;
               foreach(double col in colwidth)
                {
                    _1col += col;
                    colcount[charindex]=_1col;
                    charindex++;
                }
				int stry=0;
				int y1=y;
				// Only the left margin is subtracted, and an edge at fraction f lands at width*f +
				// x: a page width of 850 gives width 810, so an edge at 0.2 falls at 162 + 40 =
				// 202.
				int width = e.PageBounds.Width - x ;
				if(_rows==0)
				{
                    // Centers the title: a page width of 850 and a 300-pixel title give x = 275.
                    x = (e.PageBounds.Width - tewidth) / 2;//获取页面中间位置的x坐标
					DrawText(Title,p,x,y,e);//输出表头
					y=y+TextRenderer.MeasureText(str, p).Height+20;
				    x=40;
					p.Dispose();
					p=new Font("宋体_GB2312",10,FontStyle.Regular);
					charindex=0;
                    // Even entries go at the left margin and odd ones at x 500, after which y
                    // moves down a line; line height is measured from the title string in the
                    // current font.
                    if (others.Length % 2 == 0)//注解为偶数 
                    {
                        #region 字母注解信息
                        foreach (string ss in others)
                        {
                            if (charindex % 2 == 0)
                            {
                                DrawText(ss, p, x + 5, y, e);
                            }
                            else
                            {
                                DrawText(ss, p, 500, y, e);
                                y = y + TextRenderer.MeasureText(str, p).Height + 10;
                            }
                            charindex++;
                        }
                        #endregion
                    }
                    else
                    {

                        #region 字母注解信息
                        // With an odd count, y moves down before each right-hand entry is drawn at
                        // x 650, and once more after the loop for the last unpaired entry.
                        foreach (string ss in others)
                        {
                            if (charindex % 2 == 0)
                            {
                                DrawText(ss, p, x + 5, y, e);
                            }
                            else
                            {
                                y = y + TextRenderer.MeasureText(str, p).Height + 10;
                                DrawText(ss, p, 650, y, e);
                            }
                            charindex++;
                        }
                        #endregion

                        y = y + TextRenderer.MeasureText(str, p).Height + 10;
                    }
                    e.Graphics.DrawLine(Pens.Black, x, y, e.PageBounds.Width - x, y);

                    y += 5;
                    p.Dispose();
                    p = new Font("宋体_GB2312", 10, FontStyle.Bold);
                    _1col = 0;
					charindex=0;
                     foreach(double col in colwidth)
                    { 
                        Size size = TextRenderer.MeasureText(dv.Columns[colindex[charindex]].HeaderText, p);
						int colwidthnow=size.Width;
						// Centers each caption within its column: width 810, share 0.2, start 0
						// and a 30-pixel caption give floor((162 - 30)/2 + 40 + 0) = 106.
						stry=Convert.ToInt32(Math.Floor((width*col-colwidthnow)/2+x+width*_1col));	
                        DrawText(dv.Columns[colindex[charindex]].HeaderText,p,stry,y,e);
						_1col+=col;
						charindex++;
                    }
                    // y1 keeps the top of the header row; vertical grid lines later start at y1 -
                    // 5, which is the separator line drawn just above the header.
                    y1 = y;
                     y+=TextRenderer.MeasureText("金额", p).Height+10;
                    e.Graphics.DrawLine(Pens.Black, x, y, e.PageBounds.Width - x, y);
				}
				p.Dispose();
				p=new Font("宋体_GB2312",10,FontStyle.Regular);
				string _laststr="";
                // Starting at _rows lets a later page resume where the previous one stopped; later
                // pages skip the header block, so their rows begin at y 50.
                for (int i = _rows; i < dv.Rows.Count; i++)
                {
                    e.Graphics.DrawLine(Pens.Black, x, y, e.PageBounds.Width - x, y);
					stry=x+5;
                    // The first printed column is drawn at x + 5 with no truncation; the inner
                    // loop handles columns 1 onward, each starting 5 pixels right of the previous
                    // column's edge.
                    DrawText(Convert.ToString(dv.Rows[i].Cells[colindex[0]].Value), p, stry, y + 5, e);
                    for (int j = 0; j < colcount.Length - 1; j++)
                    {
                        stry=Convert.ToInt32(Math.Floor(width * colcount[j] + x + 5));
                        int colwidth1 = TextRenderer.MeasureText(Convert.ToString(dv.Rows[i].Cells[colindex[j + 1]].Value), p).Width;
						// Text wider than the room before the column's right edge is cut.
						// Characters below 127 count one unit and others two, and characters are
						// taken while units times font size stay under the room, then "..." is
						// appended. With 60 pixels of room and size 10, six ASCII characters are
						// kept.
						if(colwidth1> Math.Floor(width*colcount[j+1])-stry+x)
						{
							
							int count1=0;
							int count=0;
							while(count1*p.Size<(width*colcount[j+1]-stry+x))
							{
								if(Convert.ToString(dv.Rows[i].Cells[colindex[j + 1]].Value)[count]<127)
								{
									count1++;
								}
								else
								{
									count1+=2;
								}
								count++;
							}
							_laststr=Convert.ToString(dv.Rows[i].Cells[colindex[j + 1]].Value).Substring(0,count)+ "...";
						}
						else
						{
							_laststr=Convert.ToString(dv.Rows[i].Cells[colindex[j + 1]].Value);
						}
                        DrawText(_laststr, p, stry, y + 5, e);
                    }
                    _rows++;//输出自身行
                    // Row height comes from measuring grid column 0 of this row.
                    y = y + TextRenderer.MeasureText(Convert.ToString(dv.Rows[i].Cells[0].Value), p).Height + 10;
                    // Once y passes 50 pixels above the page bottom, HasMorePages ends this page,
                    // so another PrintPage call resumes at _rows.
                    if (y > e.PageBounds.Height - 50)
                    {
                        _count++;
                        e.HasMorePages = true;
                        break;
                    }
                }
                // Closes the table with a bottom line, a left border at x and a vertical line at
                // each column's right edge, all running from y1 to y.
                e.Graphics.DrawLine(Pens.Black, x, y, e.PageBounds.Width - x, y);
				y1=y1-5;
				 e.Graphics.DrawLine(Pens.Black, x, y1, x, y);
                 for (int j = 0; j < colcount.Length; j++)
                 {
                 	e.Graphics.DrawLine(Pens.Black,Convert.ToInt32(Math.Floor(width * colcount[j]))+ x,y1,Convert.ToInt32(Math.Floor(width * colcount[j]))+ x,y);
                 }
                //输出脚
                if (footstring != null)
                    if (y <= e.PageBounds.Height - 50)
                    {
                     // Footer entries are drawn only when this page still has room, paired like
                     // the annotations, with the right-hand entry at x 550.
                     y += 5;
					 charindex=0;
                        foreach (string ss in footstring)
                        {
                            if (charindex % 2 == 0)
                            {
                                DrawText(ss, p, x + 5, y, e);
                            }
                            else
                            {
                                DrawText(ss, p, 550, y, e);
                                y = y + TextRenderer.MeasureText(str, p).Height + 10;
                            }
                            charindex++;
                        }
                    }
                p.Dispose();
        }
        public void DrawText(string str, Font font, int x, int y, PrintPageEventArgs e)
        {
            // Draws in black using a default StringFormat that is disposed after each call.
            using (StringFormat sf = new StringFormat()) e.Graphics.DrawString(str, font, Brushes.Black, x, y, sf);
        }
        #region Excel格式输出
        /// <summary>
        /// When path is given the dialog is skipped and the file goes straight there; otherwise
        /// nothing happens unless the user confirms a file in the dialog.
        /// </summary>
        public void Export( string sheetName, DataGridView dv, int[] colindex, string footer, string path = null)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = "xls";
            sfd.Filter = "Excel文件(*.xls)|*.xls";
            sfd.Title = "请选择位置";
            sfd.RestoreDirectory = true;
            if (path != null || sfd.ShowDialog() == DialogResult.OK) 
            {
                XlsDocument xls = new XlsDocument();
                xls.FileName = path ?? sfd.FileName;
                
                Worksheet sheet = xls.Workbook.Worksheets.Add(sheetName);
                ColumnInfo colInfo = new ColumnInfo(xls, sheet);
                
                colInfo.ColumnIndexStart = 0;        // 表格起始列
                // Column settings cover indexes 0 through colindex.Length, which includes the
                // 1-based columns written below.
                colInfo.ColumnIndexEnd =ushort.Parse(colindex.Length.ToString());          // 表格结束列
                colInfo.Width = 0xF00;               // 表格列宽
                sheet.AddColumnInfo(colInfo);
                Cells cells = sheet.Cells;
                // Cells here are 1-based, and the title spans rows 1-2 merged across columns 1 to
                // colindex.Length.
                MergeArea mergeArea = new MergeArea(1, 2, 1, colindex.Length);
                sheet.AddMergeArea(mergeArea);
                XF xfBold = xls.NewXF();
                xfBold.HorizontalAlignment = HorizontalAlignments.Centered; // 重要，否则所合并的单元格不居中
                xfBold.VerticalAlignment = VerticalAlignments.Centered;  // 重要，不解释
                xfBold.Font.FontName = "宋体";  // 字体
                xfBold.Font.Height = 0xA0 * 2;  // 设置此XF字体大小，0xA0为默认大小，1个单位为1/20点
                xfBold.Font.Bold = true;        // 设置为粗体
                cells.Add(1, 1, Title, xfBold);
                int row_index = 3;
                #region 注解信息写入
                MergeArea _mergeArea;
                XF xfNormal = xls.NewXF();
                // Splits each annotation row as _index = floor(n/2) + 1: with five columns _index
                // is 3, so the left entry merges columns 1-3 and the right entry merges 4-5.
                int _index = int.Parse(Math.Floor(colindex.Length * 1.0 / 2.0).ToString())+1;
                int charindex = 0;
                xfNormal = xls.NewXF();
                xfNormal.Font.FontName = "宋体";//注解字体
                if (others.Length % 2 == 0)
                {
                    foreach (string s1 in others)
                    {
                        if (charindex % 2 == 0)
                        {
                            _mergeArea = new MergeArea(row_index, row_index, 1, _index);
                            cells.Add(row_index, 1, s1, xfNormal);//首列信息输出
                        }
                        else
                        {
                            _mergeArea = new MergeArea(row_index, row_index, _index + 1, colindex.Length);
                            cells.Add(row_index, _index + 1, s1, xfNormal);//偶数时创建新行
                            row_index++;
                        }
                        sheet.AddMergeArea(_mergeArea);
                        charindex++;
                    }
                }
                else
                {
                    foreach (string s1 in others)
                    {
                        if (charindex % 2 == 0)
                        {
                            _mergeArea = new MergeArea(row_index, row_index, 1, _index);
                            cells.Add(row_index, 1, s1, xfNormal);
                        }
                        else
                        {
                            // With an odd count the row advances before each right-hand entry, so
                            // that entry lands one row below its left partner.
                            row_index++;
                            _mergeArea = new MergeArea(row_index, row_index, _index + 1, colindex.Length);
                            cells.Add(row_index, _index + 1, s1, xfNormal);
                        }
                        sheet.AddMergeArea(_mergeArea);
                        charindex++;
                    }
                }
                // An odd count leaves the last entry's row open, so one more row is added before
                // the header.
                if (others.Length % 2 != 0)//此处创建条件解决下几个行错位问题
                {
                    row_index++;
                }
                #endregion
                #region 页头

                XF xfhead = xls.NewXF();
                xfhead.HorizontalAlignment = HorizontalAlignments.Centered; // 重要，否则所合并的单元格不居中
                xfhead.VerticalAlignment = VerticalAlignments.Centered;  // 重要，不解释
                xfhead.Font.FontName = "宋体";  // 字体
                xfhead.Font.Bold = true;        // 设置为粗体
                xfhead.UseBorder = true;
                xfhead.BottomLineStyle = 1;
                xfhead.BottomLineColor = Colors.Black;
                xfhead.TopLineStyle = 1;
                xfhead.TopLineColor = Colors.Black;
                xfhead.LeftLineStyle = 1;
                xfhead.LeftLineColor = Colors.Black;
                xfhead.RightLineStyle = 1;
                xfhead.RightLineColor = Colors.Black;
                _index = 1;
                // Header captions fill one bordered row in colindex order, starting at column 1.
                foreach (int col in colindex)
                {
                    cells.Add(row_index, _index, dv.Columns[col].HeaderText, xfhead);
                    _index++;
                }
                
                #endregion
                row_index++;
                #region 页身写入
                XF xfnormal = xls.NewXF();
                xfnormal.Font.FontName = "宋体";
                xfnormal.UseBorder = true;
                xfnormal.BottomLineStyle = 1;
                xfnormal.BottomLineColor = Colors.Black;
                xfnormal.TopLineStyle = 1;
                xfnormal.TopLineColor = Colors.Black;
                xfnormal.LeftLineStyle = 1;
                xfnormal.LeftLineColor = Colors.Black;
                xfnormal.RightLineStyle = 1;
                xfnormal.RightLineColor = Colors.Black;
                // Every grid row is written with its cell values passed as they are, each cell
                // under a thin black border.
                foreach (DataGridViewRow dr in dv.Rows)
                {
			        charindex=1;
                    foreach (int col in colindex)
                    {
                        cells.Add(row_index, charindex, dr.Cells[col].Value, xfnormal);
                        charindex++;
                    }
                    row_index++;
                }
				// The footer text fills one merged row directly under the last data row.
				_mergeArea = new MergeArea(row_index, row_index, 1,colindex.Length);
                sheet.AddMergeArea(_mergeArea);
				XF endf = xls.NewXF();
				cells.Add(row_index, 1, footer, endf);
                #endregion
                // When path is given no overwrite prompt runs, so an existing file at that path is
                // replaced.
                if (File.Exists(xls.FileName))
                {
                    File.Delete(xls.FileName);
                }
                xls.Save();
                MessageBox.Show("导出成功！");
            }
        }
        #endregion
    }
}
