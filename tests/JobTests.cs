/*
 * These tests run the program's entry point the way a user would, capturing what it writes to the
 * console, and also drive JetDatabase directly. The OCR tests check a known image's size, its
 * words in reading order, and that each word's rect lies within the image to the right of the
 * previous word; they also check that a missing file surfaces tesseract's error. The database
 * tests create, fill and read back a table in a temporary file, and check the message box shown
 * when a query or an open fails, which MessageOf reads and dismisses so the test can go on.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace SYDERO.Tests
{
    public class JobTests
    {
        /// <summary>
        /// 像用户一样通过程序入口运行，返回输出的各行
        /// </summary>
        private static string[] Run(params string[] args)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // Invoke wraps any exception from Main in a TargetInvocationException, which is
                // why the missing-file test unwraps InnerException.
                typeof(JetDatabase).Assembly.EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                // Restoring the console in finally keeps a throwing run from leaving later tests
                // writing into this StringWriter.
                Console.SetOut(console);
            }
            // RemoveEmptyEntries drops the empty piece after the final newline, so every returned
            // element is a real output line.
            return output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// 执行操作，关闭其间弹出的消息框，返回消息框的文字
        /// </summary>
        private static string MessageOf(Action action)
        {
            string text = null;
            // A Windows Forms timer ticks on the UI thread's message loop; the modal message box's
            // own loop lets it fire while the action is still blocked in the box.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // The box's text is read from the private field msgbox_text of each open form
                    // before the form is closed, so the last form closed sets the result.
                    text = (string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    form.Close();
                }
            };
            timer.Start();
            action();
            timer.Stop();
            return text;
        }

        [Fact]
        public void OcrGivesTheWordsInOrderWithTheirRects()
        {
            string[] lines = Run("words.png");
            // The first output line is the image's width and height; every later line is a word
            // followed by its four rect coordinates.
            int[] size = lines[0].Split('\t').Select(int.Parse).ToArray();
            string[][] words = lines.Skip(1).Select(line => line.Split('\t')).ToArray();
            Assert.Equal(new[] { 520, 90 }, size);
            Assert.Equal(new[] { "Quick", "brown", "fox", "jumps" }, words.Select(word => word[0]));
            int previousRight = 0;
            foreach (int[] rect in words.Select(word => word.Skip(1).Select(int.Parse).ToArray()))
            {
                // Each word must start at or after the previous word's right edge, have positive
                // width and end within the image width; for a width of 520, a rect of 10,5,100,40
                // passes when the previous right edge is 0.
                Assert.True(previousRight <= rect[0] && rect[0] < rect[2] && rect[2] <= size[0], string.Join(",", rect));
                // Vertically the rect must have positive height and lie within the 90-pixel image
                // height.
                Assert.True(0 <= rect[1] && rect[1] < rect[3] && rect[3] <= size[1], string.Join(",", rect));
                previousRight = rect[2];
            }
        }

        [Fact]
        public void OcrOfAMissingFileFailsWithTesseractsMessage()
        {
            Exception e = Assert.Throws<TargetInvocationException>(() => Run("missing.png")).InnerException;
            Assert.IsType<COMException>(e);
            Assert.Contains("cannot read input file missing.png", e.Message);
        }

        [Fact]
        public void QueryCreatesFillsAndReadsBackATable()
        {
            // GetTempFileName creates an empty file, so the database file already exists before it
            // is opened.
            JetDatabase db = new JetDatabase(Path.GetTempFileName());
            db.OpenDB();
            db.ExeSQL("CREATE TABLE 客户 (编号 INTEGER, 名称 TEXT)");
            db.ExeSQL("INSERT INTO 客户 VALUES (1, '张三'), (2, '李四')");
            DataTable table = db.ExeSQL("SELECT * FROM 客户 ORDER BY 编号").Tables[0];
            db.CloseDB();
            Assert.Equal(new[] { "1 张三", "2 李四" }, table.Rows.Cast<DataRow>().Select(row => string.Join(" ", row.ItemArray)));
        }

        [Fact]
        public void FailedQueryAndMissingFileShowTheirMessages()
        {
            string file = Path.GetTempFileName();
            JetDatabase db = new JetDatabase(file);
            db.OpenDB();
            DataSet ds = null;
            // ds is assigned inside the lambda, so it is only set once the box has closed and
            // ExeSQL has returned its empty DataSet.
            Assert.Equal("数据库查询失败！", MessageOf(() => ds = db.ExeSQL("SELEC 1")));
            Assert.Empty(ds.Tables);
            db.CloseDB();
            File.Delete(file);
            // The file was deleted just before this, so opening it must fail and show the
            // open-failure message.
            Assert.Equal("数据库打开失败！", MessageOf(new JetDatabase(file).OpenDB));
        }
    }
}
