/*
 * Builds a small frame model in code through the cgiSolverBlazeCli wrapper, then saves it, runs a
 * static analysis and, if that succeeds, a report. Each kind of input (materials, sections, nodes,
 * beams, supports, load cases, combinations, loads) is first collected into its own list and then
 * handed to the solver object M by one set call. Combinations find their load case by its name
 * string, not by id. Analysis and report results are not returned; a failed step only prints a
 * console line.
 */
using System;
using System.Collections.Generic;
using cgiSolverBlazeCli;

namespace cgiSolverBlazeTestCSharp
{
    /// <summary>
    /// Holds one static routine that assembles the example-4 model and reports failure only on the
    /// console.
    /// </summary>
    public class verify_example4
    {
        public static void verify()
        {
            // M is set up step by step, and each setter below passes it one complete list.
            cgiSolverBlazeClass M = new cgiSolverBlazeClass();
            M.createStructure();
            M.setModelType(1);
            M.setStandardEnglishUnits();
            List<cgiMaterialCli> materials = new List<cgiMaterialCli>();
            cgiMaterialCli material1 = new cgiMaterialCli();
            material1.setId(1);
            material1.setProperties("Default222", 29000.0, 0.3, 450.0);
            materials.Add(material1);
            M.setMaterials(materials);
            // Sections 1 and 2 get identical values, while section 3 differs in every number.
            List<cgiSectionCli> sections = new List<cgiSectionCli>();
            cgiSectionCli section1 = new cgiSectionCli();
            section1.setId(1);
            section1.setProperties("W27X84", 24.8, 12.282, 12.7488, 2850, 106, 2.81);
            sections.Add(section1);
            cgiSectionCli section2 = new cgiSectionCli();
            section2.setId(2);
            section2.setProperties("W27X84", 24.8, 12.282, 12.7488, 2850, 106, 2.81);
            sections.Add(section2);
            cgiSectionCli section3 = new cgiSectionCli();
            section3.setId(3);
            section3.setProperties("W10X45", 13.3, 3.535, 9.9448, 248, 53.4, 1.51);
            sections.Add(section3);
            M.setSections(sections);
            // Six nodes form two vertical lines at x 0 and x 60, each with y 0, 12 and 24, and z
            // stays 0. Node 4 is added after nodes 5 and 6, so list order does not follow id
            // order.
            List<cgiNodeCli> nodes = new List<cgiNodeCli>();
            cgiNodeCli node1 = new cgiNodeCli();
            node1.setId(1);
            node1.setCoordinates(0, 0, 0);
            nodes.Add(node1);
            cgiNodeCli node2 = new cgiNodeCli();
            node2.setId(2);
            node2.setCoordinates(0, 12, 0);
            nodes.Add(node2);
            cgiNodeCli node3 = new cgiNodeCli();
            node3.setId(3);
            node3.setCoordinates(0, 24, 0);
            nodes.Add(node3);
            cgiNodeCli node5 = new cgiNodeCli();
            node5.setId(5);
            node5.setCoordinates(60, 0, 0);
            nodes.Add(node5);
            cgiNodeCli node6 = new cgiNodeCli();
            node6.setId(6);
            node6.setCoordinates(60, 12, 0);
            nodes.Add(node6);
            cgiNodeCli node4 = new cgiNodeCli();
            node4.setId(4);
            node4.setCoordinates(60, 24, 0);
            nodes.Add(node4);
            M.setNodes(nodes);
            // Beams join nodes by id: 1-2 and 2-3 run up x 0, 5-6 and 6-4 run up x 60, and 3-4
            // spans the top at y 24. Beam 3 alone passes 2 as its second property value, and the
            // rest pass 3.
            List<cgiBeamCli> beams = new List<cgiBeamCli>();
            cgiBeamCli beam1 = new cgiBeamCli();
            beam1.setId(1);
            beam1.setNodes(1, 2);
            beam1.setProperties(1, 3, 0);
            beams.Add(beam1);
            cgiBeamCli beam2 = new cgiBeamCli();
            beam2.setId(2);
            beam2.setNodes(2, 3);
            beam2.setProperties(1, 3, 0);
            beams.Add(beam2);
            cgiBeamCli beam3 = new cgiBeamCli();
            beam3.setId(3);
            beam3.setNodes(3, 4);
            beam3.setProperties(1, 2, 0);
            beams.Add(beam3);
            cgiBeamCli beam5 = new cgiBeamCli();
            beam5.setId(5);
            beam5.setNodes(6, 4);
            beam5.setProperties(1, 3, 0);
            beams.Add(beam5);
            cgiBeamCli beam4 = new cgiBeamCli();
            beam4.setId(4);
            beam4.setNodes(5, 6);
            beam4.setProperties(1, 3, 0);
            beams.Add(beam4);
            M.setBeams(beams);
            // Support ids 1 and 5 equal the ids of the two nodes at y 0, and both supports use the
            // same DOF string with all-zero values.
            List<cgiSupportCli> supports = new List<cgiSupportCli>();
            cgiSupportCli support1 = new cgiSupportCli();
            support1.setId(1);
            support1.setSupportDOFs("111000", 0, 0, 0, 0, 0, 0);
            supports.Add(support1);
            cgiSupportCli support2 = new cgiSupportCli();
            support2.setId(5);
            support2.setSupportDOFs("111000", 0, 0, 0, 0, 0, 0);
            supports.Add(support2);
            M.setSupports(supports);
            // The name Default given here is the string that both combinations use to refer to
            // this case.
            List<cgiLoadCaseCli> loadCases = new List<cgiLoadCaseCli>();
            cgiLoadCaseCli loadCase1 = new cgiLoadCaseCli();
            loadCase1.setId(1);
            loadCase1.setLoadCase("Default", "DEAD", true);
            loadCases.Add(loadCase1);
            M.setLoadCases(loadCases);
            List<cgiLoadCombCli> loadCombinations = new List<cgiLoadCombCli>();
            // Each combination is cleared before it is filled, then refers to the case Default
            // with value 1. The two differ only in their label and first flag.
            cgiLoadCombCli loadComb1 = new cgiLoadCombCli();
            loadComb1.clearLoadCombItem();
            loadComb1.setLoadComb("Linear", false, true);
            loadComb1.addLoadCombItem("Default", 1);
            loadCombinations.Add(loadComb1);
            cgiLoadCombCli loadComb2 = new cgiLoadCombCli();
            loadComb2.clearLoadCombItem();
            loadComb2.setLoadComb("P-Delta", true, true);
            loadComb2.addLoadCombItem("Default", 1);
            loadCombinations.Add(loadComb2);
            M.setLoadCombinations(loadCombinations);
            List<cgiCaseLoadCli> caseLoads = new List<cgiCaseLoadCli>();
            // A single case-load entry gathers two nodal loads and one point load before it is
            // handed to M.
            cgiCaseLoadCli caseLoad1 = new cgiCaseLoadCli();
            cgiNodalLoadCli nodalLoad1 = new cgiNodalLoadCli();
            nodalLoad1.setLoad(4, -120, 1);
            caseLoad1.addNodalLoad(nodalLoad1);
            cgiNodalLoadCli nodalLoad2 = new cgiNodalLoadCli();
            nodalLoad2.setLoad(3, 6, 0);
            caseLoad1.addNodalLoad(nodalLoad2);
            cgiPointLoadCli pointLoad1 = new cgiPointLoadCli();
            pointLoad1.setLoad(3, 1, -60, 0.333333, 1);
            caseLoad1.addPointLoad(pointLoad1);
            caseLoads.Add(caseLoad1);
            M.setCaseLoads(caseLoads);
            // Every report option is selected first, then HTML output is switched off.
            cgiReportOptionsCli rptOptions = new cgiReportOptionsCli();
            rptOptions.selectAll();
            rptOptions.bHTML = false;
            M.setReportOptions(rptOptions);
            bool saveMessages = false;
            int maxIterations = 10;
            double tolerance = 0.5;
            int resultSets = 20;
            // The named locals fill the first four arguments, and the last three are passed as
            // literals.
            M.setAnalysisOptions(saveMessages, maxIterations, tolerance, resultSets, false, true, 1);
            // The model is written to this fixed path before any analysis runs, and both error
            // messages print the same path.
            var saveFilePath = @"c:\temp\Verify-Example4.r3a";
            M.saveDocument(saveFilePath);
            // The report runs only after a successful analysis. Success prints nothing, and on
            // failure the method still returns normally after its message.
            bool r = M.runStaticAnalysis();
            if (!r)
            {
                Console.WriteLine("Error running static analysis... " + saveFilePath);
            }
            else
            {
                r = M.runReport();
                if (!r)
                {
                    Console.WriteLine("Error running report... " + saveFilePath);
                }
            }
        }
    }
}
