/*
 * Drives cgiSolverBlazeClass through its CLI wrapper types. Model builds a two-node, one-beam
 * model with one active load case and one combination per case load. Report saves the document,
 * runs the static analysis and the report, and reads back the text file named after the document.
 * Row pulls one numeric row from a table of one combination. Tests share one temporary folder and
 * redirect the process-wide console and current directory, so parallel execution is turned off.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using cgiSolverBlazeCli;
using cgiSolverBlazeTestCSharp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class cgiSolverBlazeTests
{
    /// <summary>
    /// Created once and shared by every test, so a fixed name such as failed.r3a is overwritten by
    /// each theory case.
    /// </summary>
    private static readonly string folder = Directory.CreateTempSubdirectory().FullName;

    [Fact]
    public void VerifyExample4WritesTheModelAndTheReport()
    {
        string before = Directory.GetCurrentDirectory();
        StringWriter console = new StringWriter();
        TextWriter output = Console.Out;
        // The finally block restores the current directory and the console even if verify throws,
        // because later tests rely on both.
        Directory.SetCurrentDirectory(folder);
        Console.SetOut(console);
        try
        {
            verify_example4.verify();
        }
        finally
        {
            Console.SetOut(output);
            Directory.SetCurrentDirectory(before);
        }
        Assert.Equal("", console.ToString());
        // Path.Combine returns a rooted second argument unchanged, as a drive path is on Windows;
        // elsewhere the backslashed name is one file name inside folder.
        string document = File.ReadAllText(Path.Combine(folder, @"c:\temp\Verify-Example4.r3a"));
        Assert.Contains("[beams]\n1\t1\t2\t1\t3\t0\n", document);
        Assert.Contains("P-Delta\t1\t1\n\tDefault\t1\n", document);
        Assert.Contains("\tpoint\t3\t1\t-60\t0.333333\t1\n", document);
        string report = File.ReadAllText(Path.Combine(folder, @"c:\temp\Verify-Example4.txt"));
        // Row keeps the id in column 0, so [1] and [2] are the first and second values after it;
        // the last argument is the number of decimals compared.
        Assert.Equal(4.387, Row(report, "Linear", "Node displacements", 3)[1], 3);
        Assert.Equal(-0.1063, Row(report, "Linear", "Node displacements", 4)[2], 4);
        Assert.Equal(new[] { 1, 1.098, 37.6 }, Row(report, "Linear", "Support reactions", 1).Take(3).Select(x => Math.Round(x, 3)));
        Assert.Equal(new[] { 5, -7.098, 142.4 }, Row(report, "Linear", "Support reactions", 5).Take(3).Select(x => Math.Round(x, 3)));
        Assert.Equal(170.4, Math.Abs(Row(report, "Linear", "Beam end forces", 3)[6]), 1);
        Assert.Equal(7.90, Row(report, "P-Delta", "Node displacements", 3)[1], 2);
        Assert.Equal(35.6, Row(report, "P-Delta", "Support reactions", 1)[2], 1);
        Assert.Equal(144.4, Row(report, "P-Delta", "Support reactions", 5)[2], 1);
        // In the linear rows this column gives 1.098 + (-7.098) = -6, and the P-Delta rows must
        // keep that total while column 2 shifts from 37.6/142.4 to 35.6/144.4.
        Assert.Equal(-6, Row(report, "P-Delta", "Support reactions", 1)[1] + Row(report, "P-Delta", "Support reactions", 5)[1], 6);
    }

    [Theory]
    [InlineData("node", "Beam 1: node 9 does not exist")]
    [InlineData("material", "Beam 1: material 9 does not exist")]
    [InlineData("section", "Beam 1: section 9 does not exist")]
    [InlineData("load case", "Load combination Comb1: load case Live does not exist")]
    [InlineData("model type", "Model type 2 is not supported")]
    [InlineData("unstable", "The model is unstable")]
    public void AnalysisFailsWithTheReasonOnTheConsole(string broken, string reason)
    {
        cgiCaseLoadCli loads = new cgiCaseLoadCli();
        loads.addNodalLoad(Nodal(2, -10, 1));
        cgiSolverBlazeClass M = Model(10, 0, "111001", "010000", 0, 10, false, loads);
        cgiLoadCombCli comb = new cgiLoadCombCli();
        comb.setLoadComb("Comb1", false, true);
        comb.addLoadCombItem("Live", 1);
        switch (broken)
        {
            case "node": M.setBeams(new List<cgiBeamCli> { Beam(9, 1, 1) }); break;
            case "material": M.setBeams(new List<cgiBeamCli> { Beam(2, 9, 1) }); break;
            case "section": M.setBeams(new List<cgiBeamCli> { Beam(2, 1, 9) }); break;
            // The combination names load case Live, but Model only creates Case1.
            case "load case": M.setLoadCombinations(new List<cgiLoadCombCli> { comb }); break;
            case "model type": M.setModelType(2); break;
            case "unstable": M.setSupports(new List<cgiSupportCli> { Support(1, "010000", 0), Support(2, "010000", 0) }); break;
        }
        // An unbroken copy must pass, so the failure below comes only from the one change made by
        // the switch.
        Assert.True(Model(10, 0, "111001", "010000", 0, 10, false, loads).runStaticAnalysis());
        StringWriter console = new StringWriter();
        TextWriter output = Console.Out;
        Console.SetOut(console);
        try
        {
            Assert.False(M.runStaticAnalysis());
        }
        finally
        {
            Console.SetOut(output);
        }
        Assert.Equal(reason, console.ToString().Trim());
        // Saving still succeeds, but runReport is expected to return false after the failed
        // analysis.
        Assert.True(M.saveDocument(Path.Combine(folder, "failed.r3a")));
        Assert.False(M.runReport());
    }

    [Fact]
    public void PDeltaIteratesToTheStringStiffnessWithinMaxIterations()
    {
        cgiCaseLoadCli loads = new cgiCaseLoadCli();
        loads.addNodalLoad(Nodal(2, -200, 1));
        loads.addNodalLoad(Nodal(2, 1, 0));
        // With a single iteration the P-Delta run is expected to fail, while 20 iterations must
        // reach a result.
        Assert.False(Model(0, 10, "111001", null, 0, 1, true, loads).runStaticAnalysis());
        cgiSolverBlazeClass M = Model(0, 10, "111001", null, 0, 20, true, loads);
        string report = Report(M, "pdelta");
        // The expected value is 1 / (3EI/L³ − P/L) with E 29000, I 100, L 120 and P 200: 5.0347 −
        // 1.6667 = 3.3681, which gives about 0.2969.
        Assert.Equal(1 / (3 * 29000 * 100 / Math.Pow(120, 3) - 200.0 / 120), Row(report, "Comb1", "Node displacements", 2)[1], 3);
        // 1 × 10 + 200 × 0.2969 / 12 ≈ 14.95.
        Assert.Equal(1 * 10 + 200 * Row(report, "Comb1", "Node displacements", 2)[1] / 12, Row(report, "Comb1", "Support reactions", 1)[3], 3);
    }

    [Fact]
    public void PointLoadsAndMomentsStandAtAnAbsoluteOrRelativeLocationAlongAnInclinedBeam()
    {
        cgiCaseLoadCli absolute = new cgiCaseLoadCli();
        absolute.addPointLoad(Point(1, 0, -10, 2.5, 1));
        cgiCaseLoadCli relative = new cgiCaseLoadCli();
        relative.addPointLoad(Point(1, 1, -10, 0.75, 1));
        cgiCaseLoadCli moments = new cgiCaseLoadCli();
        moments.addPointLoad(Point(1, 1, 12, 0.5, 5));
        moments.addNodalLoad(Nodal(2, 12, 5));
        // The beam runs from (0,0) to (6,8), so it is 10 long. Absolute 2.5 and relative 0.75 put
        // the -10 load at a quarter and at three quarters of the span, giving mirrored 7.5/2.5
        // reactions.
        string report = Report(Model(6, 8, "111000", "011000", 0, 10, false, absolute, relative, moments), "point");
        Assert.Equal(new[] { 0, 7.5 }, Row(report, "Comb1", "Support reactions", 1).Skip(1).Take(2).Select(x => Math.Round(x, 6)));
        Assert.Equal(2.5, Row(report, "Comb1", "Support reactions", 2)[2], 6);
        Assert.Equal(new[] { 0, 2.5 }, Row(report, "Comb2", "Support reactions", 1).Skip(1).Take(2).Select(x => Math.Round(x, 6)));
        Assert.Equal(7.5, Row(report, "Comb2", "Support reactions", 2)[2], 6);
        // Comb3 carries 12 at midspan plus 12 at node 2, and 24 over the horizontal run of 6 gives
        // ±4.
        Assert.Equal(new[] { 4.0, -4.0 }, new[] { Row(report, "Comb3", "Support reactions", 1)[2], Row(report, "Comb3", "Support reactions", 2)[2] }.Select(x => Math.Round(x, 6)));
    }

    [Fact]
    public void ActiveCombinationsSumTheFactoredLoadsOfActiveCases()
    {
        cgiCaseLoadCli loads = new cgiCaseLoadCli();
        loads.addNodalLoad(Nodal(2, -10, 1));
        // Both cases get the same load object, so each puts -10 on node 2.
        cgiSolverBlazeClass M = Model(10, 0, "111001", "010000", 0, 10, false, loads, loads);
        cgiLoadCombCli sum = new cgiLoadCombCli();
        sum.setLoadComb("Sum", false, true);
        sum.addLoadCombItem("Case1", 2);
        sum.addLoadCombItem("Case2", -0.5);
        cgiLoadCombCli off = new cgiLoadCombCli();
        off.setLoadComb("Off", false, false);
        off.addLoadCombItem("Case1", 1);
        M.setLoadCombinations(new List<cgiLoadCombCli> { sum, off });
        string report = Report(M, "sum");
        // 2 × (-10) − 0.5 × (-10) = -15, so node 2 reacts with 15; the inactive Off combination
        // never appears in the report.
        Assert.Equal(15, Row(report, "Sum", "Support reactions", 2)[2], 6);
        Assert.DoesNotContain("Off", report);
        cgiLoadCaseCli inactive = new cgiLoadCaseCli();
        inactive.setLoadCase("Case2", "LIVE", false);
        cgiLoadCaseCli active = new cgiLoadCaseCli();
        active.setLoadCase("Case1", "DEAD", true);
        // Case2 is now inactive, so only 2 × 10 from Case1 counts, giving 20.
        M.setLoadCases(new List<cgiLoadCaseCli> { active, inactive });
        Assert.Equal(20, Row(Report(M, "sum"), "Sum", "Support reactions", 2)[2], 6);
    }

    [Fact]
    public void CantileverTipTakesTheSpringAndTheShearDeformation()
    {
        cgiCaseLoadCli loads = new cgiCaseLoadCli();
        loads.addNodalLoad(Nodal(2, -10, 1));
        string report = Report(Model(10, 0, "111001", "000000", 5, 10, false, loads), "spring");
        // The spring of 5 adds to the cantilever stiffness 5.0347, so d = -10 / 10.0347 ≈ -0.9965
        // and the spring force is -5d ≈ 4.98.
        double d = -10 / (3 * 29000 * 100 / Math.Pow(120, 3) + 5);
        Assert.Equal(d, Row(report, "Comb1", "Node displacements", 2)[2], 5);
        Assert.Equal(-5 * d, Row(report, "Comb1", "Support reactions", 2)[2], 4);
        cgiSolverBlazeClass M = Model(10, 0, "111001", null, 0, 10, false, loads);
        // Only the fifth flag differs from Model's options. The expected tip value adds PL/(GA),
        // with G = 29000 / 2.6 from Poisson's ratio 0.3 and A = 5, to PL³/3EI: -1.9862 − 0.0215.
        M.setAnalysisOptions(false, 10, 0.01, 20, true, false, 1);
        report = Report(M, "shear");
        Assert.Equal(-10 * Math.Pow(120, 3) / (3 * 29000 * 100) - 10 * 120 / (29000 / 2.6 * 5), Row(report, "Comb1", "Node displacements", 2)[2], 5);
    }

    [Fact]
    public void ReportNeedsASavedDocumentAndAnAnalysisAndWritesHtmlWhenAsked()
    {
        cgiCaseLoadCli loads = new cgiCaseLoadCli();
        loads.addNodalLoad(Nodal(2, -10, 1));
        cgiSolverBlazeClass M = Model(10, 0, "111001", "010000", 0, 10, false, loads);
        Assert.True(M.runStaticAnalysis());
        // The analysis succeeded, but there is no saved document, so no report; saving into a
        // missing directory fails and leaves it that way.
        Assert.False(M.runReport());
        Assert.False(M.saveDocument(Path.Combine(folder, "missing", "html.r3a")));
        Assert.False(M.runReport());
        M = Model(10, 0, "111001", "010000", 0, 10, false, loads);
        Assert.True(M.saveDocument(Path.Combine(folder, "html.r3a")));
        Assert.False(M.runReport());
        // A new options object holds only what is set below, so html.html gets reactions but no
        // displacement table.
        cgiReportOptionsCli options = new cgiReportOptionsCli();
        options.bHTML = true;
        options.bReactions = true;
        M.setReportOptions(options);
        Assert.True(M.runStaticAnalysis());
        Assert.True(M.runReport());
        string html = File.ReadAllText(Path.Combine(folder, "html.html"));
        Assert.Contains("<h3>Support reactions</h3>", html);
        Assert.Contains("<tr><td>2</td><td>0.00000</td><td>10.00000</td>", html);
        Assert.DoesNotContain("Node displacements", html);
    }

    /// <summary>
    /// Places node 1 at the origin and node 2 at (x2, y2) with one beam between them. Node 2 gets a
    /// support, with spring2 as ky, only when support2 isn't null.
    /// </summary>
    private static cgiSolverBlazeClass Model(double x2, double y2, string support1, string support2, double spring2, int maxIterations, bool pDelta, params cgiCaseLoadCli[] caseLoads)
    {
        cgiSolverBlazeClass M = new cgiSolverBlazeClass();
        M.createStructure();
        M.setModelType(1);
        M.setStandardEnglishUnits();
        cgiMaterialCli material = new cgiMaterialCli();
        material.setId(1);
        material.setProperties("Steel", 29000, 0.3, 490);
        M.setMaterials(new List<cgiMaterialCli> { material });
        cgiSectionCli section = new cgiSectionCli();
        section.setId(1);
        section.setProperties("S", 10, 5, 5, 100, 50, 1);
        M.setSections(new List<cgiSectionCli> { section });
        cgiNodeCli node1 = new cgiNodeCli();
        node1.setId(1);
        node1.setCoordinates(0, 0, 0);
        cgiNodeCli node2 = new cgiNodeCli();
        node2.setId(2);
        node2.setCoordinates(x2, y2, 0);
        M.setNodes(new List<cgiNodeCli> { node1, node2 });
        M.setBeams(new List<cgiBeamCli> { Beam(2, 1, 1) });
        List<cgiSupportCli> supports = new List<cgiSupportCli> { Support(1, support1, 0) };
        if (support2 != null)
        {
            supports.Add(Support(2, support2, spring2));
        }
        M.setSupports(supports);
        List<cgiLoadCaseCli> loadCases = new List<cgiLoadCaseCli>();
        List<cgiLoadCombCli> loadCombinations = new List<cgiLoadCombCli>();
        // Case i gets its own combination Comb i with factor 1, and the tests read Comb i as the
        // result of caseLoads[i-1].
        for (int i = 1; i <= caseLoads.Length; i++)
        {
            cgiLoadCaseCli loadCase = new cgiLoadCaseCli();
            loadCase.setId(i);
            loadCase.setLoadCase("Case" + i, "DEAD", true);
            loadCases.Add(loadCase);
            cgiLoadCombCli loadComb = new cgiLoadCombCli();
            loadComb.setLoadComb("Comb" + i, pDelta, true);
            loadComb.addLoadCombItem("Case" + i, 1);
            loadCombinations.Add(loadComb);
        }
        M.setLoadCases(loadCases);
        M.setLoadCombinations(loadCombinations);
        M.setCaseLoads(caseLoads.ToList());
        cgiReportOptionsCli options = new cgiReportOptionsCli();
        options.selectAll();
        M.setReportOptions(options);
        M.setAnalysisOptions(false, maxIterations, 0.01, 20, false, false, 1);
        return M;
    }

    private static cgiBeamCli Beam(int nodeJ, int material, int section)
    {
        cgiBeamCli beam = new cgiBeamCli();
        // Every beam has id 1 and starts at node 1, matching the beam number that the point loads
        // use.
        beam.setId(1);
        beam.setNodes(1, nodeJ);
        beam.setProperties(material, section, 0);
        return beam;
    }

    private static cgiSupportCli Support(int node, string dofs, double ky)
    {
        cgiSupportCli support = new cgiSupportCli();
        support.setId(node);
        support.setSupportDOFs(dofs, 0, ky, 0, 0, 0, 0);
        return support;
    }

    private static cgiNodalLoadCli Nodal(int node, double value, int direction)
    {
        cgiNodalLoadCli load = new cgiNodalLoadCli();
        load.setLoad(node, value, direction);
        return load;
    }

    private static cgiPointLoadCli Point(int beam, int relative, double value, double location, int direction)
    {
        cgiPointLoadCli load = new cgiPointLoadCli();
        load.setLoad(beam, relative, value, location, direction);
        return load;
    }

    private static string Report(cgiSolverBlazeClass M, string name)
    {
        // The document is saved first, since runReport returns false for an unsaved model.
        Assert.True(M.saveDocument(Path.Combine(folder, name + ".r3a")));
        Assert.True(M.runStaticAnalysis());
        Assert.True(M.runReport());
        return File.ReadAllText(Path.Combine(folder, name + ".txt"));
    }

    private static double[] Row(string report, string combination, string table, int id)
    {
        // The trailing newline stops Comb1 from matching Comb10; a missing header makes IndexOf
        // return -1, and Substring then throws.
        string section = report.Substring(report.IndexOf("Load combination: " + combination + "\n"));
        // Skips the title line and the line after it, reads up to the first blank line, parses
        // with the invariant culture, and returns the first row whose column 0 equals id; First
        // throws if there is none.
        return section.Substring(section.IndexOf(table)).Split('\n').Skip(2).TakeWhile(line => line.Trim() != "")
            .Select(line => line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray())
            .First(row => row[0] == id);
    }
}
