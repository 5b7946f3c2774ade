/*
 * Runs a linear or P-Delta static analysis of a plane frame stored in the native model containers
 * and keeps one result set for each active load combination. analyze first derives a member per
 * beam and maps supports and springs onto three DOFs per node (x, y, rz). For each combination it
 * then sums nodal loads and point-load equivalents into a global load vector, assembles the
 * stiffness matrix and solves it. Lengths are scaled by 12 into the inch units that the report
 * headers use, and moments are divided back for output. Bad references or an unstable system throw
 * InvalidOperationException, which runStaticAnalysis catches and prints, returning false.
 */
using System;
using System.Collections.Generic;
using result = (string name, System.Collections.Generic.List<double[]> displacements, System.Collections.Generic.List<double[]> reactions, System.Collections.Generic.List<double[]> forces);

namespace cgiSolverBlazeCli
{
    public unsafe partial class cgiSolverBlazeClass
    {
        /// <summary>
        /// Per-beam values derived once and shared by all combinations. i and j are node positions
        /// in the container, not ids. L is in inches, EA and EI are the axial and bending
        /// rigidities, and T rotates the six global end DOFs into local ones.
        /// </summary>
        private class member
        {
            internal int id;
            internal int i;
            internal int j;
            internal double L;
            internal double EA;
            internal double EI;
            internal double phi;
            internal double[,] T;
        }

        /// <summary>
        /// Maps the six DOFs x, y, z, rx, ry, rz onto the three plane DOFs per node: x to 0, y to
        /// 1, rz to 2. A value of -1 drops that DOF.
        /// </summary>
        private static readonly int[] planeDof = { 0, 1, -1, -1, -1, 2 };

        private List<result> results;

        public bool runStaticAnalysis()
        {
            // Results are cleared first, so a failed run leaves them null and runReport then
            // returns false.
            results = null;
            try
            {
                results = analyze();
                return true;
            }
            catch (InvalidOperationException e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
        }

        private List<result> analyze()
        {
            if (modelType != 1)
            {
                throw new InvalidOperationException("Model type " + modelType + " is not supported");
            }
            pribeniaNode* nodes = first<pribeniaNode>(&m->nodes);
            // Each node owns three global DOFs, numbered by the node's position: node k uses 3k,
            // 3k+1 and 3k+2.
            int n = 3 * count<pribeniaNode>(&m->nodes);
            // Maps ids to container positions. index reads the id field of every record by
            // stepping through memory by the struct size.
            Dictionary<int, int> nodeIndex = index(&nodes->id, count<pribeniaNode>(&m->nodes), sizeof(pribeniaNode));
            Dictionary<int, int> materialIndex = index(&first<pribeniaMaterial>(&m->materials)->id, count<pribeniaMaterial>(&m->materials), sizeof(pribeniaMaterial));
            Dictionary<int, int> sectionIndex = index(&first<pribeniaSection>(&m->sections)->id, count<pribeniaSection>(&m->sections), sizeof(pribeniaSection));
            pribeniaBeam* beams = first<pribeniaBeam>(&m->beams);
            member[] members = new member[count<pribeniaBeam>(&m->beams)];
            for (int e = 0; e < members.Length; e++)
            {
                pribeniaBeam* b = beams + e;
                pribeniaMaterial* material = first<pribeniaMaterial>(&m->materials) + find(materialIndex, b->material, "Beam " + b->id + ": material");
                pribeniaSection* section = first<pribeniaSection>(&m->sections) + find(sectionIndex, b->section, "Beam " + b->id + ": section");
                member a = new member { id = b->id, i = find(nodeIndex, b->nodeI, "Beam " + b->id + ": node"), j = find(nodeIndex, b->nodeJ, "Beam " + b->id + ": node") };
                // The factor 12 turns foot coordinates into inches. Only x and y are used, so z
                // does not change the length.
                double dx = 12 * (nodes[a.j].x - nodes[a.i].x);
                double dy = 12 * (nodes[a.j].y - nodes[a.i].y);
                a.L = Math.Sqrt(dx * dx + dy * dy);
                double c = dx / a.L;
                double s = dy / a.L;
                a.EA = material->E * section->A;
                a.EI = material->E * section->Izz;
                // Timoshenko shear parameter 12EI/(G·Asy·L²), with G = E/(2(1+nu)). When
                // shearDeformation is off it is 0, and stiffness reduces to the plain bending
                // form.
                a.phi = shearDeformation ? 12 * a.EI / (material->E / (2 * (1 + material->nu)) * section->Asy * a.L * a.L) : 0;
                a.T = new double[6, 6];
                // Fills two 3x3 blocks, one per end. Local axial equals c·X + s·Y, local
                // transverse equals −s·X + c·Y, and rotation passes through unchanged.
                for (int k = 0; k < 6; k += 3)
                {
                    a.T[k, k] = a.T[k + 1, k + 1] = c;
                    a.T[k, k + 1] = s;
                    a.T[k + 1, k] = -s;
                    a.T[k + 2, k + 2] = 1;
                }
                members[e] = a;
            }
            bool[] restrained = new bool[n];
            double[] springs = new double[n];
            List<int> supportNodes = new List<int>();
            pribeniaSupport* supports = first<pribeniaSupport>(&m->supports);
            for (int k = 0; k < count<pribeniaSupport>(&m->supports); k++)
            {
                int node = find(nodeIndex, supports[k].node, "Support: node");
                supportNodes.Add(node);
                for (int j = 0; j < 6; j++)
                {
                    if (planeDof[j] >= 0)
                    {
                        // A flag of '1' fixes the DOF. For example, "110001" fixes x, y and rz,
                        // and solve then leaves those displacements at zero.
                        restrained[3 * node + planeDof[j]] = supports[k].dofs[j] == '1';
                        // A spring is used only on a free ('0') DOF with a positive value. The rz
                        // spring is scaled by 12, like moments, to match inch units.
                        springs[3 * node + planeDof[j]] = supports[k].dofs[j] == '0' && supports[k].springs[j] > 0 ? supports[k].springs[j] * (j == 5 ? 12 : 1) : 0;
                    }
                }
            }
            pribeniaLoadCase* loadCases = first<pribeniaLoadCase>(&m->loadCases);
            Dictionary<string, int> loadCaseIndex = new Dictionary<string, int>();
            for (int k = 0; k < count<pribeniaLoadCase>(&m->loadCases); k++)
            {
                // Load cases are found by name. With duplicate names, TryAdd keeps the first
                // position.
                loadCaseIndex.TryAdd(new string(loadCases[k].name), k);
            }
            Dictionary<int, int> beamIndex = index(&beams->id, members.Length, sizeof(pribeniaBeam));
            List<result> solved = new List<result>();
            pribeniaLoadComb* loadCombinations = first<pribeniaLoadComb>(&m->loadCombinations);
            for (int k = 0; k < count<pribeniaLoadComb>(&m->loadCombinations); k++)
            {
                pribeniaLoadComb* comb = loadCombinations + k;
                if (comb->active == 0)
                {
                    continue;
                }
                string name = new string(comb->name);
                // F and the member load vectors q start empty for every combination, so loads
                // never carry over between combinations.
                double[] F = new double[n];
                double[][] q = new double[members.Length][];
                for (int e = 0; e < members.Length; e++)
                {
                    q[e] = new double[6];
                }
                pribeniaLoadCombItem* items = first<pribeniaLoadCombItem>(&comb->items);
                for (int t = 0; t < count<pribeniaLoadCombItem>(&comb->items); t++)
                {
                    string loadCase = new string(items[t].loadCase);
                    if (!loadCaseIndex.TryGetValue(loadCase, out int c))
                    {
                        throw new InvalidOperationException("Load combination " + name + ": load case " + loadCase + " does not exist");
                    }
                    // An inactive case, or a case that has no case-load record at the same
                    // position, contributes nothing.
                    if (loadCases[c].active == 0 || c >= count<pribeniaCaseLoad>(&m->caseLoads))
                    {
                        continue;
                    }
                    double factor = items[t].factor;
                    pribeniaCaseLoad* loads = first<pribeniaCaseLoad>(&m->caseLoads) + c;
                    pribeniaNodalLoad* nodalLoads = first<pribeniaNodalLoad>(&loads->nodalLoads);
                    for (int l = 0; l < count<pribeniaNodalLoad>(&loads->nodalLoads); l++)
                    {
                        int node = find(nodeIndex, nodalLoads[l].node, "Nodal load: node");
                        if (planeDof[nodalLoads[l].direction] >= 0)
                        {
                            // Directions 2, 3 and 4 have no plane DOF and are ignored. A moment
                            // (direction 5) is scaled by 12 into inch units.
                            F[3 * node + planeDof[nodalLoads[l].direction]] += factor * nodalLoads[l].value * (nodalLoads[l].direction == 5 ? 12 : 1);
                        }
                    }
                    pribeniaPointLoad* pointLoads = first<pribeniaPointLoad>(&loads->pointLoads);
                    for (int l = 0; l < count<pribeniaPointLoad>(&loads->pointLoads); l++)
                    {
                        pribeniaPointLoad* p = pointLoads + l;
                        int b = find(beamIndex, p->beam, "Point load: beam");
                        member a = members[b];
                        double P = factor * p->value;
                        // Projects a global force onto the member's local axes using the rows of
                        // T. For direction 0, px = c·P and py = −s·P.
                        double px = p->direction == 0 ? a.T[0, 0] * P : p->direction == 1 ? a.T[0, 1] * P : 0;
                        double py = p->direction == 0 ? a.T[1, 0] * P : p->direction == 1 ? a.T[1, 1] * P : 0;
                        double M = p->direction == 5 ? 12 * P : 0;
                        // Gives the load position as a fraction of length. For example, an
                        // absolute location of 5 ft on a 120 in member gives 60/120 = 0.5; with
                        // relative set, location is used directly.
                        double x = (p->relative == 1 ? p->location * a.L : 12 * p->location) / a.L;
                        double[] qe = q[b];
                        // Consistent nodal loads from the cubic shape functions at x. For a
                        // transverse P at x = 0.5 this gives 0.5P and PL/8 at I, and 0.5P and
                        // −PL/8 at J.
                        qe[0] += px * (1 - x);
                        qe[1] += py * (1 - 3 * x * x + 2 * x * x * x) + M * (6 * x * x - 6 * x) / a.L;
                        qe[2] += py * a.L * x * (1 - x) * (1 - x) + M * (1 - 4 * x + 3 * x * x);
                        qe[3] += px * x;
                        qe[4] += py * (3 * x * x - 2 * x * x * x) + M * (6 * x - 6 * x * x) / a.L;
                        qe[5] += py * a.L * (x * x * x - x * x) + M * (3 * x * x - 2 * x);
                    }
                }
                // Rotates each member's local equivalent loads back to global axes (Tᵀ·q) and adds
                // them to the matching global DOFs.
                for (int e = 0; e < members.Length; e++)
                {
                    for (int r = 0; r < 6; r++)
                    {
                        for (int s = 0; s < 6; s++)
                        {
                            F[dof(members[e], r)] += members[e].T[s, r] * q[e][s];
                        }
                    }
                }
                // N starts at zero, so the first assembly and solve are linear.
                double[] N = new double[members.Length];
                double[,] K = assemble(members, N, n);
                double[] d = solve(K, springs, F, restrained);
                if (comb->pDelta != 0)
                {
                    bool converged = false;
                    for (int step = 0; step < maxIterations && !converged; step++)
                    {
                        for (int e = 0; e < members.Length; e++)
                        {
                            // Index 3 of the end forces is the axial force at end J, positive in
                            // tension. It feeds the geometric stiffness term in the next assembly.
                            N[e] = endForces(members[e], N[e], d, q[e])[3];
                        }
                        K = assemble(members, N, n);
                        double[] next = solve(K, springs, F, restrained);
                        double change = 0;
                        double largest = 0;
                        for (int r = 0; r < n; r++)
                        {
                            change = Math.Max(change, Math.Abs(next[r] - d[r]));
                            largest = Math.Max(largest, Math.Abs(next[r]));
                        }
                        // tolerance is read as a percentage of the largest displacement. With
                        // tolerance 1 and a largest value of 2 in, the step must change no DOF by
                        // more than 0.02 in.
                        converged = change <= tolerance / 100 * largest;
                        d = next;
                    }
                    // When maxIterations is 0 or less the loop never runs and this throws as well.
                    if (!converged)
                    {
                        throw new InvalidOperationException("Load combination " + name + ": P-Delta analysis did not converge in " + maxIterations + " iterations");
                    }
                }
                var displacements = new List<double[]>();
                // Each row holds the node id, then DX and DY in inches and RZ in radians.
                for (int r = 0; r < n / 3; r++)
                {
                    displacements.Add(new double[] { nodes[r].id, d[3 * r], d[3 * r + 1], d[3 * r + 2] });
                }
                var reactions = new List<double[]>();
                foreach (int node in supportNodes)
                {
                    // The reaction is K·d minus the applied load, taken over this node's three
                    // rows. The moment is divided by 12 to give k-ft.
                    double[] row = { nodes[node].id, -F[3 * node], -F[3 * node + 1], -F[3 * node + 2] };
                    for (int c = 0; c < n; c++)
                    {
                        for (int r = 0; r < 3; r++)
                        {
                            row[r + 1] += K[3 * node + r, c] * d[c];
                        }
                    }
                    row[3] /= 12;
                    reactions.Add(row);
                }
                var forces = new List<double[]>();
                for (int e = 0; e < members.Length; e++)
                {
                    double[] f = endForces(members[e], N[e], d, q[e]);
                    // Moments at both ends are divided by 12 to go from k-in to k-ft. Forces stay
                    // in kips.
                    forces.Add(new double[] { members[e].id, f[0], f[1], f[2] / 12, f[3], f[4], f[5] / 12 });
                }
                solved.Add((name, displacements, reactions, forces));
            }
            return solved;
        }

        /// <summary>
        /// id points at the id field of the first record, and size is the struct size. For
        /// duplicate ids, TryAdd keeps the first position.
        /// </summary>
        private static Dictionary<int, int> index(int* id, int count, int size)
        {
            Dictionary<int, int> index = new Dictionary<int, int>();
            for (int k = 0; k < count; k++)
            {
                index.TryAdd(*(int*)((byte*)id + k * size), k);
            }
            return index;
        }

        /// <summary>
        /// Turns a missing reference into an InvalidOperationException whose message names what was
        /// sought. runStaticAnalysis reports that message.
        /// </summary>
        private static int find(Dictionary<int, int> index, int id, string what)
        {
            if (!index.TryGetValue(id, out int k))
            {
                throw new InvalidOperationException(what + " " + id + " does not exist");
            }
            return k;
        }

        /// <summary>
        /// Local DOFs 0 to 2 belong to node i and 3 to 5 to node j. For example, r = 4 on a member
        /// with j = 5 gives global DOF 16.
        /// </summary>
        private static int dof(member a, int r)
        {
            return 3 * (r < 3 ? a.i : a.j) + r % 3;
        }

        /// <summary>
        /// Returns the 6x6 local stiffness: the axial terms EA/L, the Timoshenko bending block
        /// scaled by EI/(L³(1+phi)), and N/L on the transverse DOFs. Tension stiffens the member
        /// and compression softens it.
        /// </summary>
        private static double[,] stiffness(member a, double N)
        {
            double L = a.L;
            double k = a.EI / (L * L * L * (1 + a.phi));
            double g = N / L;
            double[,] K = new double[6, 6];
            K[0, 0] = K[3, 3] = a.EA / L;
            K[0, 3] = K[3, 0] = -a.EA / L;
            int[] bending = { 1, 2, 4, 5 };
            double[,] kb = { { 12, 6 * L, -12, 6 * L }, { 6 * L, (4 + a.phi) * L * L, -6 * L, (2 - a.phi) * L * L }, { -12, -6 * L, 12, -6 * L }, { 6 * L, (2 - a.phi) * L * L, -6 * L, (4 + a.phi) * L * L } };
            for (int r = 0; r < 4; r++)
            {
                for (int c = 0; c < 4; c++)
                {
                    K[bending[r], bending[c]] = k * kb[r, c];
                }
            }
            K[1, 1] += g;
            K[4, 4] += g;
            K[1, 4] -= g;
            K[4, 1] -= g;
            return K;
        }

        /// <summary>
        /// Adds Tᵀ·k·T of every member into a dense n×n global matrix. The same N array that
        /// analyze updates during P-Delta is passed in.
        /// </summary>
        private static double[,] assemble(member[] members, double[] N, int n)
        {
            double[,] K = new double[n, n];
            for (int e = 0; e < members.Length; e++)
            {
                member a = members[e];
                double[,] k = stiffness(a, N[e]);
                for (int p = 0; p < 6; p++)
                {
                    for (int q = 0; q < 6; q++)
                    {
                        for (int r = 0; r < 6; r++)
                        {
                            for (int s = 0; s < 6; s++)
                            {
                                K[dof(a, p), dof(a, q)] += a.T[r, p] * k[r, s] * a.T[s, q];
                            }
                        }
                    }
                }
            }
            return K;
        }

        /// <summary>
        /// Rotates global displacements into local ones, then computes k·u − q. Subtracting q turns
        /// nodal equivalents into the actual end forces of a loaded member.
        /// </summary>
        private static double[] endForces(member a, double N, double[] d, double[] q)
        {
            double[,] k = stiffness(a, N);
            double[] u = new double[6];
            double[] f = new double[6];
            for (int r = 0; r < 6; r++)
            {
                for (int s = 0; s < 6; s++)
                {
                    u[r] += a.T[r, s] * d[dof(a, s)];
                }
            }
            for (int r = 0; r < 6; r++)
            {
                f[r] = -q[r];
                for (int s = 0; s < 6; s++)
                {
                    f[r] += k[r, s] * u[s];
                }
            }
            return f;
        }

        /// <summary>
        /// Solves only the free DOFs. It copies their rows of K, adds spring stiffness to the
        /// diagonal, runs Gaussian elimination without row exchange, then back-substitutes.
        /// Restrained DOFs stay zero in the result.
        /// </summary>
        private static double[] solve(double[,] K, double[] springs, double[] F, bool[] restrained)
        {
            List<int> free = new List<int>();
            for (int r = 0; r < F.Length; r++)
            {
                if (!restrained[r])
                {
                    free.Add(r);
                }
            }
            int size = free.Count;
            double[,] a = new double[size, size + 1];
            double[] diagonal = new double[size];
            for (int r = 0; r < size; r++)
            {
                for (int c = 0; c < size; c++)
                {
                    a[r, c] = K[free[r], free[c]];
                }
                diagonal[r] = a[r, r] += springs[free[r]];
                a[r, size] = F[free[r]];
            }
            for (int p = 0; p < size; p++)
            {
                // The pivot must exceed a small fraction of the original diagonal. The negated
                // test also rejects NaN, and a free DOF with no stiffness fails here.
                if (!(a[p, p] > 1e-9 * diagonal[p]))
                {
                    throw new InvalidOperationException("The model is unstable");
                }
                for (int r = p + 1; r < size; r++)
                {
                    double f = a[r, p] / a[p, p];
                    for (int c = p; c <= size; c++)
                    {
                        a[r, c] -= f * a[p, c];
                    }
                }
            }
            double[] d = new double[F.Length];
            for (int p = size - 1; p >= 0; p--)
            {
                double v = a[p, size];
                for (int c = p + 1; c < size; c++)
                {
                    v -= a[p, c] * d[free[c]];
                }
                d[free[p]] = v / a[p, p];
            }
            return d;
        }
    }
}
