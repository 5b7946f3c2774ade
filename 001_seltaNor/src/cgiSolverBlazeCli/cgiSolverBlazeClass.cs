using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using static System.FormattableString;

namespace cgiSolverBlazeCli
{
    public unsafe partial class cgiSolverBlazeClass
    {
        private struct model
        {
            internal std.ig materials;
            internal std.ih sections;
            internal std.im nodes;
            internal std.io beams;
            internal std.ij supports;
            internal std.ir loadCases;
            internal std.it loadCombinations;
            internal std.iu caseLoads;
        }

        private model* m = (model*)Module1.allocate((ulong)sizeof(model));
        private int modelType;
        private string units;
        private cgiReportOptionsCli reportOptions = new cgiReportOptionsCli();
        private bool saveMessages;
        private int maxIterations;
        private double tolerance;
        private int resultSets;
        private bool shearDeformation;
        private bool torsionalWarping;
        private int verticalAxis;
        private string documentPath;

        ~cgiSolverBlazeClass()
        {
            createStructure();
            Module1.delete(m);
        }

        public void createStructure()
        {
            Module1.bdh(&m->materials);
            Module1.bdq(&m->sections);
            Module1.bfj(&m->nodes);
            Module1.bfs(&m->beams);
            Module1.bei(&m->supports);
            Module1.bgu(&m->loadCases);
            Module1.bhe(&m->loadCombinations);
            Module1.bho(&m->caseLoads);
        }

        public void setModelType(int modelType)
        {
            this.modelType = modelType;
        }

        public void setStandardEnglishUnits()
        {
            units = "Standard English: ft, k, k-ft, in^2, in^4, ksi";
        }

        public void setMaterials(List<cgiMaterialCli> materials)
        {
            build(&m->materials, materials.ConvertAll(x => x.material), &Module1.bdh, &Module1.bdg, &Module1.bdi);
        }

        public void setSections(List<cgiSectionCli> sections)
        {
            build(&m->sections, sections.ConvertAll(x => x.section), &Module1.bdq, &Module1.bdp, &Module1.bdr);
        }

        public void setNodes(List<cgiNodeCli> nodes)
        {
            build(&m->nodes, nodes.ConvertAll(x => x.node), &Module1.bfj, &Module1.bfi, &Module1.bfk);
        }

        public void setBeams(List<cgiBeamCli> beams)
        {
            build(&m->beams, beams.ConvertAll(x => x.beam), &Module1.bfs, &Module1.bfr, &Module1.bft);
        }

        public void setSupports(List<cgiSupportCli> supports)
        {
            build(&m->supports, supports.ConvertAll(x => x.support), &Module1.bei, &Module1.beh, &Module1.bej);
        }

        public void setLoadCases(List<cgiLoadCaseCli> loadCases)
        {
            build(&m->loadCases, loadCases.ConvertAll(x => x.loadCase), &Module1.bgu, &Module1.bgt, &Module1.bgv);
        }

        public void setLoadCombinations(List<cgiLoadCombCli> loadCombinations)
        {
            build(&m->loadCombinations, loadCombinations.ConvertAll(x => x.loadComb), &Module1.bhe, &Module1.bhd, &Module1.bhf);
            for (int i = 0; i < loadCombinations.Count; i++)
            {
                std.gt* items = &(first<pribeniaLoadComb>(&m->loadCombinations) + i)->items;
                List<pribeniaLoadCombItem> list = loadCombinations[i].items;
                if (Module1.baq(items, (uint)list.Count))
                {
                    for (int j = 0; j < list.Count; j++)
                    {
                        first<pribeniaLoadCombItem>(items)[j] = list[j];
                    }
                    *((int*)items + 3) += list.Count * 264;
                }
            }
        }

        public void setCaseLoads(List<cgiCaseLoadCli> caseLoads)
        {
            build(&m->caseLoads, caseLoads.ConvertAll(x => new pribeniaCaseLoad()), &Module1.bho, &Module1.bhn, &Module1.bhp);
            for (int i = 0; i < caseLoads.Count; i++)
            {
                pribeniaCaseLoad* loads = first<pribeniaCaseLoad>(&m->caseLoads) + i;
                build(&loads->nodalLoads, caseLoads[i].nodalLoads, &Module1.baz, &Module1.bay, &Module1.bba);
                build(&loads->pointLoads, caseLoads[i].pointLoads, &Module1.bbj, &Module1.bbi, &Module1.bbk);
            }
        }

        public void setReportOptions(cgiReportOptionsCli reportOptions)
        {
            this.reportOptions = reportOptions;
        }

        public void setAnalysisOptions(bool saveMessages, int maxIterations, double tolerance, int resultSets, bool shearDeformation, bool torsionalWarping, int verticalAxis)
        {
            this.saveMessages = saveMessages;
            this.maxIterations = maxIterations;
            this.tolerance = tolerance;
            this.resultSets = resultSets;
            this.shearDeformation = shearDeformation;
            this.torsionalWarping = torsionalWarping;
            this.verticalAxis = verticalAxis;
        }

        public bool saveDocument(string path)
        {
            StringWriter w = new StringWriter(CultureInfo.InvariantCulture);
            w.WriteLine("[units]");
            w.WriteLine(units);
            w.WriteLine("[model type]");
            w.WriteLine(modelType);
            w.WriteLine("[materials]");
            pribeniaMaterial* materials = first<pribeniaMaterial>(&m->materials);
            for (int i = 0; i < count<pribeniaMaterial>(&m->materials); i++)
            {
                w.WriteLine(Invariant($"{materials[i].id}\t{new string(materials[i].name)}\t{materials[i].E}\t{materials[i].nu}\t{materials[i].density}"));
            }
            w.WriteLine("[sections]");
            pribeniaSection* sections = first<pribeniaSection>(&m->sections);
            for (int i = 0; i < count<pribeniaSection>(&m->sections); i++)
            {
                pribeniaSection* s = sections + i;
                w.WriteLine(Invariant($"{s->id}\t{new string(s->name)}\t{s->A}\t{s->Asy}\t{s->Asz}\t{s->Izz}\t{s->Iyy}\t{s->J}"));
            }
            w.WriteLine("[nodes]");
            pribeniaNode* nodes = first<pribeniaNode>(&m->nodes);
            for (int i = 0; i < count<pribeniaNode>(&m->nodes); i++)
            {
                w.WriteLine(Invariant($"{nodes[i].id}\t{nodes[i].x}\t{nodes[i].y}\t{nodes[i].z}"));
            }
            w.WriteLine("[beams]");
            pribeniaBeam* beams = first<pribeniaBeam>(&m->beams);
            for (int i = 0; i < count<pribeniaBeam>(&m->beams); i++)
            {
                pribeniaBeam* b = beams + i;
                w.WriteLine(Invariant($"{b->id}\t{b->nodeI}\t{b->nodeJ}\t{b->material}\t{b->section}\t{b->rotation}"));
            }
            w.WriteLine("[supports]");
            pribeniaSupport* supports = first<pribeniaSupport>(&m->supports);
            for (int i = 0; i < count<pribeniaSupport>(&m->supports); i++)
            {
                pribeniaSupport* s = supports + i;
                w.WriteLine(Invariant($"{s->node}\t{new string(s->dofs, 0, 6)}\t{s->springs[0]}\t{s->springs[1]}\t{s->springs[2]}\t{s->springs[3]}\t{s->springs[4]}\t{s->springs[5]}"));
            }
            w.WriteLine("[load cases]");
            pribeniaLoadCase* loadCases = first<pribeniaLoadCase>(&m->loadCases);
            for (int i = 0; i < count<pribeniaLoadCase>(&m->loadCases); i++)
            {
                w.WriteLine(Invariant($"{loadCases[i].id}\t{new string(loadCases[i].name)}\t{new string(loadCases[i].category)}\t{loadCases[i].active}"));
            }
            w.WriteLine("[load combinations]");
            pribeniaLoadComb* loadCombinations = first<pribeniaLoadComb>(&m->loadCombinations);
            for (int i = 0; i < count<pribeniaLoadComb>(&m->loadCombinations); i++)
            {
                pribeniaLoadComb* c = loadCombinations + i;
                w.WriteLine(Invariant($"{new string(c->name)}\t{c->pDelta}\t{c->active}"));
                pribeniaLoadCombItem* items = first<pribeniaLoadCombItem>(&c->items);
                for (int j = 0; j < count<pribeniaLoadCombItem>(&c->items); j++)
                {
                    w.WriteLine(Invariant($"\t{new string(items[j].loadCase)}\t{items[j].factor}"));
                }
            }
            w.WriteLine("[loads]");
            pribeniaCaseLoad* caseLoads = first<pribeniaCaseLoad>(&m->caseLoads);
            for (int i = 0; i < count<pribeniaCaseLoad>(&m->caseLoads); i++)
            {
                w.WriteLine(i < count<pribeniaLoadCase>(&m->loadCases) ? new string(loadCases[i].name) : "");
                pribeniaNodalLoad* nodalLoads = first<pribeniaNodalLoad>(&caseLoads[i].nodalLoads);
                for (int j = 0; j < count<pribeniaNodalLoad>(&caseLoads[i].nodalLoads); j++)
                {
                    w.WriteLine(Invariant($"\tnodal\t{nodalLoads[j].node}\t{nodalLoads[j].value}\t{nodalLoads[j].direction}"));
                }
                pribeniaPointLoad* pointLoads = first<pribeniaPointLoad>(&caseLoads[i].pointLoads);
                for (int j = 0; j < count<pribeniaPointLoad>(&caseLoads[i].pointLoads); j++)
                {
                    pribeniaPointLoad* p = pointLoads + j;
                    w.WriteLine(Invariant($"\tpoint\t{p->beam}\t{p->relative}\t{p->value}\t{p->location}\t{p->direction}"));
                }
            }
            w.WriteLine("[analysis options]");
            w.WriteLine(Invariant($"{saveMessages}\t{maxIterations}\t{tolerance}\t{resultSets}\t{shearDeformation}\t{torsionalWarping}\t{verticalAxis}"));
            w.WriteLine("[report options]");
            w.WriteLine(Invariant($"{reportOptions.bHTML}\t{reportOptions.bDisplacements}\t{reportOptions.bReactions}\t{reportOptions.bBeamForces}"));
            documentPath = write(path, w.ToString()) ? path : null;
            return documentPath != null;
        }

        internal static void setText(sbyte* text, string value, int size)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            int length = Math.Min(bytes.Length, size - 1);
            Marshal.Copy(bytes, 0, (IntPtr)text, length);
            text[length] = 0;
        }

        private static bool write(string path, string text)
        {
            try
            {
                File.WriteAllText(path, text);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }

        private static T* first<T>(void* v) where T : unmanaged
        {
            return (T*)*((int*)v + 2);
        }

        private static int count<T>(void* v) where T : unmanaged
        {
            return (*((int*)v + 3) - *((int*)v + 2)) / sizeof(T);
        }

        private static void build<V, T>(V* v, List<T> items, delegate*<V*, void> tidy, delegate*<V*, uint, bool> buy, delegate*<V*, T*, uint, T*, T*> ufill) where V : unmanaged where T : unmanaged
        {
            tidy(v);
            T value = new T();
            if (buy(v, (uint)items.Count))
            {
                *((int*)v + 3) = (int)ufill(v, first<T>(v), (uint)items.Count, &value);
            }
            for (int i = 0; i < items.Count; i++)
            {
                first<T>(v)[i] = items[i];
            }
        }
    }
}
