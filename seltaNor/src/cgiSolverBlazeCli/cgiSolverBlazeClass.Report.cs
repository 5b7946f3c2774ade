/*
 * Writes the stored analysis results as a text or HTML report next to the saved document, with the
 * same path and a .txt or .html extension. Report options choose the format and which tables
 * appear. Each load combination gets a heading and then optional tables of node displacements,
 * support reactions and beam end forces, all built by table. The report needs a successful
 * saveDocument, which sets documentPath, and a successful runStaticAnalysis, which sets results.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace cgiSolverBlazeCli
{
    public partial class cgiSolverBlazeClass
    {
        public bool runReport()
        {
            if (documentPath == null || results == null)
            {
                return false;
            }
            bool html = reportOptions.bHTML;
            StringWriter w = new StringWriter(CultureInfo.InvariantCulture);
            string title = "cgiSolverBlaze static analysis report: " + documentPath;
            // Opens the HTML document with a title and units line, or writes the same two lines in
            // plain text.
            w.WriteLine(html ? "<html><head><title>" + title + "</title></head><body><h1>" + title + "</h1><p>Units: " + units + "</p>" : title + "\nUnits: " + units);
            foreach (var result in results)
            {
                w.WriteLine(html ? "<h2>Load combination: " + result.name + "</h2>" : "\nLoad combination: " + result.name);
                if (reportOptions.bDisplacements)
                {
                    table(w, html, "Node displacements", new[] { "Node", "DX (in)", "DY (in)", "RZ (rad)" }, result.displacements);
                }
                if (reportOptions.bReactions)
                {
                    table(w, html, "Support reactions", new[] { "Node", "FX (k)", "FY (k)", "MZ (k-ft)" }, result.reactions);
                }
                if (reportOptions.bBeamForces)
                {
                    table(w, html, "Beam end forces", new[] { "Beam", "Axial I (k)", "Shear I (k)", "Moment I (k-ft)", "Axial J (k)", "Shear J (k)", "Moment J (k-ft)" }, result.forces);
                }
            }
            if (html)
            {
                w.WriteLine("</body></html>");
            }
            // Returns false when the file cannot be written, because write catches IO and access
            // errors.
            return write(Path.ChangeExtension(documentPath, html ? ".html" : ".txt"), w.ToString());
        }

        /// <summary>
        /// Writes one table. The first column is an id in general format and the remaining columns
        /// use five decimals, right-aligned in 16-character columns for text or as cells for HTML.
        /// </summary>
        private static void table(StringWriter w, bool html, string title, string[] header, List<double[]> rows)
        {
            w.WriteLine(html ? "<h3>" + title + "</h3>\n<table border=\"1\">" : "\n" + title);
            w.Write(html ? "<tr>" : "");
            foreach (string column in header)
            {
                w.Write(html ? "<th>{0}</th>" : "{0,16}", column);
            }
            w.WriteLine(html ? "</tr>" : "");
            foreach (double[] row in rows)
            {
                w.Write(html ? "<tr><td>{0}</td>" : "{0,16}", row[0]);
                for (int c = 1; c < row.Length; c++)
                {
                    w.Write(html ? "<td>{0:F5}</td>" : "{0,16:F5}", row[c]);
                }
                w.WriteLine(html ? "</tr>" : "");
            }
            w.WriteLine(html ? "</table>" : "");
        }
    }
}
