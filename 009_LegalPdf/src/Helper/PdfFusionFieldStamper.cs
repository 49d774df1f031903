using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using LegalPdf.Helper.Ext;
using Newtonsoft.Json;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Parsing;

namespace LegalPdf.Helper
{
    /// <summary>
    /// Stamps field values on a PDF form. shapeFields: JSON list of shapes {"Name","Page" (1-based),"X","Y","Width","Height",
    /// "FontSize"} in points from the top left; specialData: JSON object of values by field name (missing names stay empty).
    /// Text is written right to left (Hebrew) and aligned to the right of its shape.
    /// </summary>
    public class PdfFusionFieldStamper
    {
        public class ShapeField
        {
            public string Name { get; set; }
            public int Page { get; set; } = 1;
            public float X { get; set; }
            public float Y { get; set; }
            public float Width { get; set; }
            public float Height { get; set; }
            public float FontSize { get; set; } = 12;
        }

        public void MergeShapeFields(string inputPdf, string outputPdf, string shapeFields, string specialData)
        {
            var shapes = shapeFields.GetAsJsonDeserialized<List<ShapeField>>() ?? new List<ShapeField>();
            var values = specialData.IsNullOrEmpty() ? new Dictionary<string, string>() : specialData.GetAsJsonDeserializedDictionary();
            var values2 = new Dictionary<string, string>(values, StringComparer.OrdinalIgnoreCase);
            var document = new PdfLoadedDocument(inputPdf);
            var brush = new PdfSolidBrush(Color.Black);
            foreach (var shape in shapes.Where(s => s.Page >= 1 && s.Page <= document.Pages.Count))
            {
                if (!values2.TryGetValue(shape.Name ?? "", out var text) || text.IsNullOrEmpty()) continue;
                var font = new PdfTrueTypeFont(new Font("David", shape.FontSize), forceEmbed: true);
                PdfHelper.RenderTextHebrew(text, font, PdfTextAlignment.Right, new RectangleF(shape.X, shape.Y, shape.Width, shape.Height), document.Pages[shape.Page - 1]);
            }
            document.Save(outputPdf);
            document.Close(true);
        }
    }
}
