// Stand-in for the MODI OCR engine, a Windows COM server: Document.OCR hands on to Debian's tesseract
// (tesseract FILE stdout -l LANG tsv) and builds the images, words and rects from its page and word rows.
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;

namespace MODI
{
    public class Document : IDocument
    {
        private string file;
        private readonly Items images = new Items();

        public Images Images
        {
            get { return images; }
        }

        public void Create(string FileOpen = "")
        {
            file = FileOpen;
        }

        /// <summary>
        /// OCRStraightenImage is ignored in this stub, so no deskewing is done, unlike MODI, which
        /// straightens the image before recognition when it is true.
        /// </summary>
        public void OCR(MiLANGUAGES LangId = MiLANGUAGES.miLANG_SYSDEFAULT, bool OCROrientImage = true, bool OCRStraightenImage = true)
        {
            ProcessStartInfo start = new ProcessStartInfo("tesseract", "\"" + file + "\" stdout -l " + Language(LangId) + (OCROrientImage ? " --psm 1" : "") + " tsv");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            string tsv, error;
            using (Process tesseract = Process.Start(start))
            {
                tsv = tesseract.StandardOutput.ReadToEnd();
                error = tesseract.StandardError.ReadToEnd();
                tesseract.WaitForExit();
                if (tesseract.ExitCode != 0)
                {
                    throw new COMException(error.Trim());
                }
            }
            images.Clear();
            Image image = null;
            foreach (string line in tsv.Split('\n'))
            {
                string[] fields = line.Split('\t');
                if (fields[0] == "1")
                {
                    images.Add(image = new Image(int.Parse(fields[8]), int.Parse(fields[9])));
                }
                else if (fields[0] == "5")
                {
                    int left = int.Parse(fields[6]), top = int.Parse(fields[7]);
                    image.Words.Add(new Word(fields[11], new MiRect(left, top, left + int.Parse(fields[8]), top + int.Parse(fields[9]))));
                }
            }
        }

        /// <summary>
        /// tesseract 的语言名：除中文、挪威语和系统默认外，即区域的三字母 ISO 名
        /// </summary>
        private static string Language(MiLANGUAGES LangId)
        {
            switch (LangId)
            {
                case MiLANGUAGES.miLANG_CHINESE_SIMPLIFIED: return "chi_sim";
                case MiLANGUAGES.miLANG_CHINESE_TRADITIONAL: return "chi_tra";
                case MiLANGUAGES.miLANG_NORWEGIAN: return "nor";
                // This stub maps the system default to English, whereas MODI uses the system's
                // language for it.
                case MiLANGUAGES.miLANG_SYSDEFAULT: return "eng";
                default: return new CultureInfo((int)LangId).ThreeLetterISOLanguageName;
            }
        }
    }

    class Items : ArrayList, Images, Words, MiRects
    {
    }

    class Image : IImage, Layout
    {
        public readonly Items Words = new Items();

        public Image(int width, int height)
        {
            PixelWidth = width;
            PixelHeight = height;
        }

        public Layout Layout
        {
            get { return this; }
        }

        Words ILayout.Words
        {
            get { return Words; }
        }

        public int PixelWidth { get; }

        public int PixelHeight { get; }
    }

    class Word : IWord
    {
        public Word(string text, MiRect rect)
        {
            Text = text;
            // In this stub each word gets exactly one rect.
            Rects = new Items { rect };
        }

        public string Text { get; }

        public MiRects Rects { get; }
    }

    class MiRect : IMiRect
    {
        public MiRect(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Top { get; }

        public int Left { get; }

        public int Right { get; }

        public int Bottom { get; }
    }
}
