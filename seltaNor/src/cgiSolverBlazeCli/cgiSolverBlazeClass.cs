/*
 * Owns a native model made of eight containers and fills them from the builder objects through
 * build. It also keeps the analysis and report settings, and writes the model as a sectioned,
 * tab-separated text document. first and count read a container's start and end values straight
 * from its memory, and build fills a container and then copies managed structs over its elements.
 * Nested containers, such as combination items and the loads of each case, are filled only after
 * their parent container exists, because they live inside its elements. saveDocument records
 * documentPath, which runReport needs.
 */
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
        /// <summary>
        /// Native layout holding the eight model containers. first and count read each one at fixed
        /// int offsets.
        /// </summary>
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

        /// <summary>
        /// Allocated through Module1 when the object is created, and handed back to Module1.delete
        /// in the finalizer.
        /// </summary>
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
            // Calls the same functions that build uses first on each container, before the model
            // memory is released.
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
                // Items go into the nested container of the combination at the same position.
                // After copying, the end value is moved forward by the number of bytes written, so
                // count then reports them.
                if (Module1.baq(items, (uint)list.Count))
                {
                    for (int j = 0; j < list.Count; j++)
                    {
                        first<pribeniaLoadCombItem>(items)[j] = list[j];
                    }
                    *((int*)items + 3) += list.Count * sizeof(pribeniaLoadCombItem);
                }
            }
        }

        public void setCaseLoads(List<cgiCaseLoadCli> caseLoads)
        {
            // The outer container gets default records first. Their nodal and point load
            // containers are then filled in place, in the same order as the load cases.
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
            // Invariant formatting keeps decimal points and booleans the same under every culture.
            StringWriter w = new StringWriter(CultureInfo.InvariantCulture);
            w.WriteLine("[units]");
            w.WriteLine(units);
            w.WriteLine("[model type]");
            w.WriteLine(modelType);
            w.WriteLine("[materials]");
            for (int i = 0; i < count<pribeniaMaterial>(&m->materials); i++)
            {
                pribeniaMaterial* p = first<pribeniaMaterial>(&m->materials) + i;
                w.WriteLine(Invariant($"{p->id}\t{new string(p->name)}\t{p->E}\t{p->nu}\t{p->density}"));
            }
            w.WriteLine("[sections]");
            for (int i = 0; i < count<pribeniaSection>(&m->sections); i++)
            {
                pribeniaSection* p = first<pribeniaSection>(&m->sections) + i;
                w.WriteLine(Invariant($"{p->id}\t{new string(p->name)}\t{p->A}\t{p->Asy}\t{p->Asz}\t{p->Izz}\t{p->Iyy}\t{p->J}"));
            }
            w.WriteLine("[nodes]");
            for (int i = 0; i < count<pribeniaNode>(&m->nodes); i++)
            {
                pribeniaNode* p = first<pribeniaNode>(&m->nodes) + i;
                w.WriteLine(Invariant($"{p->id}\t{p->x}\t{p->y}\t{p->z}"));
            }
            w.WriteLine("[beams]");
            for (int i = 0; i < count<pribeniaBeam>(&m->beams); i++)
            {
                pribeniaBeam* p = first<pribeniaBeam>(&m->beams) + i;
                w.WriteLine(Invariant($"{p->id}\t{p->nodeI}\t{p->nodeJ}\t{p->material}\t{p->section}\t{p->rotation}"));
            }
            w.WriteLine("[supports]");
            for (int i = 0; i < count<pribeniaSupport>(&m->supports); i++)
            {
                pribeniaSupport* p = first<pribeniaSupport>(&m->supports) + i;
                w.WriteLine(Invariant($"{p->node}\t{new string(p->dofs, 0, 6)}\t{p->springs[0]}\t{p->springs[1]}\t{p->springs[2]}\t{p->springs[3]}\t{p->springs[4]}\t{p->springs[5]}"));
            }
            w.WriteLine("[load cases]");
            for (int i = 0; i < count<pribeniaLoadCase>(&m->loadCases); i++)
            {
                pribeniaLoadCase* p = first<pribeniaLoadCase>(&m->loadCases) + i;
                w.WriteLine(Invariant($"{p->id}\t{new string(p->name)}\t{new string(p->category)}\t{p->active}"));
            }
            w.WriteLine("[load combinations]");
            for (int i = 0; i < count<pribeniaLoadComb>(&m->loadCombinations); i++)
            {
                pribeniaLoadComb* p = first<pribeniaLoadComb>(&m->loadCombinations) + i;
                w.WriteLine(Invariant($"{new string(p->name)}\t{p->pDelta}\t{p->active}"));
                for (int j = 0; j < count<pribeniaLoadCombItem>(&p->items); j++)
                {
                    pribeniaLoadCombItem* item = first<pribeniaLoadCombItem>(&p->items) + j;
                    w.WriteLine(Invariant($"\t{new string(item->loadCase)}\t{item->factor}"));
                }
            }
            w.WriteLine("[loads]");
            for (int i = 0; i < count<pribeniaCaseLoad>(&m->caseLoads); i++)
            {
                pribeniaCaseLoad* p = first<pribeniaCaseLoad>(&m->caseLoads) + i;
                // Each load block is headed by the name of the load case at the same position, or
                // an empty line when no load case exists there.
                w.WriteLine(i < count<pribeniaLoadCase>(&m->loadCases) ? new string(first<pribeniaLoadCase>(&m->loadCases)[i].name) : "");
                for (int j = 0; j < count<pribeniaNodalLoad>(&p->nodalLoads); j++)
                {
                    pribeniaNodalLoad* load = first<pribeniaNodalLoad>(&p->nodalLoads) + j;
                    w.WriteLine(Invariant($"\tnodal\t{load->node}\t{load->value}\t{load->direction}"));
                }
                for (int j = 0; j < count<pribeniaPointLoad>(&p->pointLoads); j++)
                {
                    pribeniaPointLoad* load = first<pribeniaPointLoad>(&p->pointLoads) + j;
                    w.WriteLine(Invariant($"\tpoint\t{load->beam}\t{load->relative}\t{load->value}\t{load->location}\t{load->direction}"));
                }
            }
            w.WriteLine("[analysis options]");
            w.WriteLine(Invariant($"{saveMessages}\t{maxIterations}\t{tolerance}\t{resultSets}\t{shearDeformation}\t{torsionalWarping}\t{verticalAxis}"));
            w.WriteLine("[report options]");
            w.WriteLine(Invariant($"{reportOptions.bHTML}\t{reportOptions.bDisplacements}\t{reportOptions.bReactions}\t{reportOptions.bBeamForces}"));
            // A failed write clears documentPath, so runReport then refuses to run until a save
            // succeeds.
            documentPath = write(path, w.ToString()) ? path : null;
            return documentPath != null;
        }

        /// <summary>
        /// Encodes value as UTF-8 and copies at most size − 1 bytes, then writes a zero terminator.
        /// With size 256, a 300-byte name keeps its first 255 bytes.
        /// </summary>
        internal static void setText(sbyte* text, string value, int size)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            int length = Math.Min(bytes.Length, size - 1);
            Marshal.Copy(bytes, 0, (IntPtr)text, length);
            text[length] = 0;
        }

        /// <summary>
        /// Turns IO and access errors into false. Any other exception propagates to the caller.
        /// </summary>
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

        /// <summary>
        /// Reads the third int of the container as the address of its first element.
        /// </summary>
        private static T* first<T>(void* v) where T : unmanaged
        {
            return (T*)*((int*)v + 2);
        }

        /// <summary>
        /// Gives the element count as the byte distance between the fourth and third ints, divided
        /// by the element size; it is 0 when they are equal.
        /// </summary>
        private static int count<T>(void* v) where T : unmanaged
        {
            return (*((int*)v + 3) - *((int*)v + 2)) / sizeof(T);
        }

        /// <summary>
        /// Fills container v with items. It first calls tidy, then calls buy for the count, then
        /// calls ufill with a default value, and stores ufill's returned pointer as the end.
        /// Finally it copies each item over the element at the same position.
        /// </summary>
        private static void build<V, T>(V* v, List<T> items, delegate*<V*, void> tidy, delegate*<V*, uint, bool> buy, delegate*<V*, T*, uint, T*, T*> ufill) where V : unmanaged where T : unmanaged
        {
            tidy(v);
            T value = new T();
            // When buy returns false, the end value is not updated, and the copy loop below still
            // writes items.Count elements from the start.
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
