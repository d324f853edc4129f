// Stand-in for the booking server's report printing (tax invoice, FAQ): a minimal PDF 1.4 writer of text pages.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BRADEBEX.Stubs.Server
{
    static class Pdf
    {
        const int LinesPerPage = 50, Columns = 90;

        public static byte[] Build(string title, IEnumerable<string> lines)
        {
            var text = new[] { title, "" }.Concat(lines.SelectMany(Wrap)).ToList();
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
            var kids = new List<string>();
            for (int start = 0; start < text.Count; start += LinesPerPage)
            {
                var content = new StringBuilder("BT /F1 10 Tf 14 TL 50 800 Td\n");
                foreach (var line in text.Skip(start).Take(LinesPerPage)) content.Append('(').Append(Escape(line)).Append(") Tj T*\n");
                content.Append("ET");
                objects.Add($"<< /Length {content.Length} >>\nstream\n{content}\nendstream");
                objects.Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {objects.Count} 0 R >>");
                kids.Add($"{objects.Count} 0 R");
            }
            objects[1] = $"<< /Type /Pages /Kids [{string.Join(" ", kids)}] /Count {kids.Count} >>";
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
            foreach (var offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        static IEnumerable<string> Wrap(string line)
        {
            string current = null;
            foreach (var word in (line ?? "").Split(' '))
            {
                if (current != null && current.Trim().Length > 0 && current.Length + word.Length >= Columns)
                {
                    yield return current;
                    current = "    " + word;
                }
                else current = current == null ? word : current + " " + word;
            }
            yield return current;
        }

        static string Escape(string s) => new string(s.Select(c => c < 32 || c > 126 ? '?' : c).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
    }
}
