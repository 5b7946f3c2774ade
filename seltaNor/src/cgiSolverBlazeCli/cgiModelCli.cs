/*
 * Holds small input builders, one per model record: material, section, node, beam, support, load
 * case, load combination, case load, nodal load and point load. Each builder keeps one
 * native-layout struct and fills its fields through setters. cgiSolverBlazeClass copies these
 * internal structs by value into its model containers when its matching set method runs, so a
 * builder changed after that call has no effect until the set method is called again. Text fields
 * are written into fixed buffers as null-terminated UTF-8 through setText. The load combination
 * and case load builders also collect child records in lists, which the solver copies into nested
 * containers.
 */
using System.Collections.Generic;

namespace cgiSolverBlazeCli
{
    public unsafe class cgiMaterialCli
    {
        internal pribeniaMaterial material;

        public void setId(int id)
        {
            material.id = id;
        }

        /// <summary>
        /// The name goes through setText into a 256-byte buffer, which keeps at most 255 UTF-8
        /// bytes plus the terminator. fixed pins this object so the field address stays valid
        /// during the copy.
        /// </summary>
        public void setProperties(string name, double E, double nu, double density)
        {
            fixed (pribeniaMaterial* m = &material)
            {
                cgiSolverBlazeClass.setText(m->name, name, 256);
            }
            material.E = E;
            material.nu = nu;
            material.density = density;
        }
    }

    public unsafe class cgiSectionCli
    {
        internal pribeniaSection section;

        public void setId(int id)
        {
            section.id = id;
        }

        /// <summary>
        /// analyze uses only A for axial stiffness, Izz for bending and Asy for the
        /// shear-deformation term. The other values are stored and written by saveDocument.
        /// </summary>
        public void setProperties(string name, double A, double Asy, double Asz, double Izz, double Iyy, double J)
        {
            fixed (pribeniaSection* s = &section)
            {
                cgiSolverBlazeClass.setText(s->name, name, 256);
            }
            section.A = A;
            section.Asy = Asy;
            section.Asz = Asz;
            section.Izz = Izz;
            section.Iyy = Iyy;
            section.J = J;
        }
    }

    public class cgiNodeCli
    {
        internal pribeniaNode node;

        public void setId(int id)
        {
            node.id = id;
        }

        /// <summary>
        /// analyze reads only x and y, as plane coordinates in feet. z is kept and saved with the
        /// node.
        /// </summary>
        public void setCoordinates(double x, double y, double z)
        {
            node.x = x;
            node.y = y;
            node.z = z;
        }
    }

    public class cgiBeamCli
    {
        internal pribeniaBeam beam;

        public void setId(int id)
        {
            beam.id = id;
        }

        public void setNodes(int nodeI, int nodeJ)
        {
            beam.nodeI = nodeI;
            beam.nodeJ = nodeJ;
        }

        /// <summary>
        /// material and section are ids that analyze looks up among material and section ids, and a
        /// missing one makes the analysis fail. analyze does not read rotation.
        /// </summary>
        public void setProperties(int material, int section, double rotation)
        {
            beam.material = material;
            beam.section = section;
            beam.rotation = rotation;
        }
    }

    public unsafe class cgiSupportCli
    {
        internal pribeniaSupport support;

        /// <summary>
        /// Stores the id of the supported node, which analyze must find among node ids; a support
        /// record has no id of its own.
        /// </summary>
        public void setId(int node)
        {
            support.node = node;
        }

        /// <summary>
        /// Character k sets the flag for DOF k, in the order x, y, z, rx, ry, rz. analyze treats
        /// '1' as fixed, and treats '0' with a positive spring value as elastic. A string shorter
        /// than six leaves the remaining flags unchanged, and characters past the sixth are
        /// ignored.
        /// </summary>
        public void setSupportDOFs(string dofs, double kx, double ky, double kz, double krx, double kry, double krz)
        {
            fixed (pribeniaSupport* s = &support)
            {
                for (int i = 0; i < 6 && i < dofs.Length; i++)
                {
                    s->dofs[i] = (sbyte)dofs[i];
                }
                s->springs[0] = kx;
                s->springs[1] = ky;
                s->springs[2] = kz;
                s->springs[3] = krx;
                s->springs[4] = kry;
                s->springs[5] = krz;
            }
        }
    }

    public unsafe class cgiLoadCaseCli
    {
        internal pribeniaLoadCase loadCase;

        public void setId(int id)
        {
            loadCase.id = id;
        }

        public void setLoadCase(string name, string category, bool active)
        {
            fixed (pribeniaLoadCase* c = &loadCase)
            {
                cgiSolverBlazeClass.setText(c->name, name, 256);
                cgiSolverBlazeClass.setText(c->category, category, 256);
            }
            // analyze skips a case whose flag is 0, even when an active combination lists it.
            loadCase.active = active ? 1 : 0;
        }
    }

    public unsafe class cgiLoadCombCli
    {
        internal pribeniaLoadComb loadComb;
        /// <summary>
        /// Kept apart from loadComb because setLoadCombinations copies this list into the nested
        /// items container of the matching native record.
        /// </summary>
        internal List<pribeniaLoadCombItem> items = new List<pribeniaLoadCombItem>();

        public void clearLoadCombItem()
        {
            items.Clear();
        }

        public void setLoadComb(string name, bool pDelta, bool active)
        {
            fixed (pribeniaLoadComb* c = &loadComb)
            {
                cgiSolverBlazeClass.setText(c->name, name, 256);
            }
            // A nonzero pDelta makes analyze iterate with axial-force stiffness. An active flag of
            // 0 drops the combination, so it produces no result set.
            loadComb.pDelta = pDelta ? 1 : 0;
            loadComb.active = active ? 1 : 0;
        }

        /// <summary>
        /// analyze finds the load case by exact name, not by id. A name that matches no load case
        /// makes the whole analysis fail.
        /// </summary>
        public void addLoadCombItem(string loadCase, double factor)
        {
            pribeniaLoadCombItem item = new pribeniaLoadCombItem();
            cgiSolverBlazeClass.setText(item.loadCase, loadCase, 256);
            item.factor = factor;
            items.Add(item);
        }
    }

    /// <summary>
    /// setCaseLoads pairs the nth case load with the nth load case by position, so this list must
    /// follow the load case order.
    /// </summary>
    public class cgiCaseLoadCli
    {
        internal List<pribeniaNodalLoad> nodalLoads = new List<pribeniaNodalLoad>();
        internal List<pribeniaPointLoad> pointLoads = new List<pribeniaPointLoad>();

        public void addNodalLoad(cgiNodalLoadCli load)
        {
            nodalLoads.Add(load.load);
        }

        public void addPointLoad(cgiPointLoadCli load)
        {
            pointLoads.Add(load.load);
        }
    }

    public class cgiNodalLoadCli
    {
        internal pribeniaNodalLoad load;

        /// <summary>
        /// direction indexes x, y, z, rx, ry, rz (0 to 5). The plane analysis applies only 0, 1 and
        /// 5, and it scales a direction-5 moment by 12.
        /// </summary>
        public void setLoad(int node, double value, int direction)
        {
            load.node = node;
            load.value = value;
            load.direction = direction;
        }
    }

    public class cgiPointLoadCli
    {
        internal pribeniaPointLoad load;

        public void setLoad(int beam, int relative, double value, double location, int direction)
        {
            load.beam = beam;
            load.relative = relative;
            load.value = value;
            load.location = location;
            load.direction = direction;
        }
    }

    public class cgiReportOptionsCli
    {
        public bool bHTML;
        public bool bDisplacements;
        public bool bReactions;
        public bool bBeamForces;

        /// <summary>
        /// bHTML is left untouched, so the report format stays as set.
        /// </summary>
        public void selectAll()
        {
            bDisplacements = true;
            bReactions = true;
            bBeamForces = true;
        }
    }
}
