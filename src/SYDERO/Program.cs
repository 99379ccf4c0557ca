/*
 * Main picks a job by argument count: one argument is an image path to OCR, otherwise the first is
 * a database path and the second an SQL statement. For OCR it prints, for each image, its pixel
 * width and height, then one line per word with its text and the left, top, right and bottom of
 * each of its rects, tab-separated. For SQL it prints every row of every result table with its
 * values tab-separated, then closes the database.
 */
using System;
using System.Data;

namespace SYDERO
{
    static class Program
    {
        /// <summary>
        /// 程序入口：一个参数时识别图片中的文字，两个参数时在数据库中执行SQL语句
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 1)
            {
                MODI.Document doc = new MODI.Document();
                // Create only records the file; OCR reads it afterwards and fills Images, so the
                // two calls must come in this order.
                doc.Create(args[0]);
                doc.OCR();
                foreach (MODI.IImage image in doc.Images)
                {
                    Console.WriteLine(image.PixelWidth + "\t" + image.PixelHeight);
                    foreach (MODI.IWord word in image.Layout.Words)
                    {
                        Console.Write(word.Text);
                        foreach (MODI.IMiRect rect in word.Rects)
                        {
                            Console.Write("\t" + rect.Left + "\t" + rect.Top + "\t" + rect.Right + "\t" + rect.Bottom);
                        }
                        Console.WriteLine();
                    }
                }
            }
            else
            {
                JetDatabase db = new JetDatabase(args[0]);
                db.OpenDB();
                DataSet ds = db.ExeSQL(args[1]);
                foreach (DataTable table in ds.Tables)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        // ItemArray holds the row's values in column order, so each line's fields
                        // follow the query's columns.
                        Console.WriteLine(string.Join("\t", row.ItemArray));
                    }
                }
                db.CloseDB();
            }
        }
    }
}
