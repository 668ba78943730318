// Stand-in for Grasshopper (Grasshopper.Kernel.IGH_DataAccess): reads the inputs of one iteration
// and writes outputs, finding parameters by index or by name and casting goo as Grasshopper does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
    public interface IGH_DataAccess
    {
        int Iteration { get; }
        bool GetData<T>(int index, ref T destination);
        bool GetData<T>(string name, ref T destination);
        bool GetDataList<T>(int index, List<T> list);
        bool GetDataList<T>(string name, List<T> list);
        bool SetData(int paramIndex, object data);
        bool SetData(string paramName, object data);
        bool SetDataList(int paramIndex, IEnumerable data);
        bool SetDataList(string paramName, IEnumerable data);
        void AbortComponentSolution();
    }

    public class GH_DataAccess : IGH_DataAccess
    {
        readonly GH_Component component;

        public GH_DataAccess(GH_Component component, int iteration)
        {
            this.component = component;
            Iteration = iteration;
        }

        public int Iteration { get; }

        IGH_Param Input(int index) => index >= 0 && index < component.Params.Input.Count ? component.Params.Input[index] : null;
        IGH_Param Input(string name) => component.Params.Input.FirstOrDefault(p => p.Name == name);
        IGH_Param Output(int index) => index >= 0 && index < component.Params.Output.Count ? component.Params.Output[index] : null;
        IGH_Param Output(string name) => component.Params.Output.FirstOrDefault(p => p.Name == name);

        public bool GetData<T>(int index, ref T destination) => GetItem(Input(index), $"index {index}", ref destination);
        public bool GetData<T>(string name, ref T destination) => GetItem(Input(name), name, ref destination);
        public bool GetDataList<T>(int index, List<T> list) => GetList(Input(index), $"index {index}", list);
        public bool GetDataList<T>(string name, List<T> list) => GetList(Input(name), name, list);

        bool GetItem<T>(IGH_Param param, string key, ref T destination)
        {
            if (param == null)
                throw new ArgumentException($"Input parameter {key} does not exist");
            var items = param.VolatileData.AllData(false).ToList();
            if (items.Count == 0) return false;
            // Items from every branch are read as one flat list, and the item at the iteration
            // index is taken, clamped to the last item; Grasshopper instead matches items branch
            // by branch across the inputs.
            var goo = items[Math.Min(Iteration, items.Count - 1)];
            if (goo == null) return false;
            if (!Cast(goo, out T value)) return false;
            destination = value;
            return true;
        }

        bool GetList<T>(IGH_Param param, string key, List<T> list)
        {
            if (param == null)
                throw new ArgumentException($"Input parameter {key} does not exist");
            if (list == null) return false;
            var branches = param.VolatileData.Branches;
            if (branches.Count == 0) return false;
            // The branch is chosen by iteration index, clamped to the last branch, instead of by
            // the path matching that Grasshopper uses.
            var branch = branches[Math.Min(Iteration, branches.Count - 1)];
            int before = list.Count;
            foreach (var goo in branch)
            {
                if (goo == null) continue;
                if (Cast(goo, out T value)) list.Add(value);
            }
            return branch.Count > 0;
        }

        bool Cast<T>(IGH_Goo goo, out T value)
        {
            value = default(T);
            if (goo is T direct) { value = direct; return true; }
            if (goo.CastTo(out T cast)) { value = cast; return true; }
            if (typeof(IGH_Goo).IsAssignableFrom(typeof(T)) && !typeof(T).IsAbstract && !typeof(T).IsInterface
                && typeof(T).GetConstructor(Type.EmptyTypes) != null)
            {
                var target = (IGH_Goo)Activator.CreateInstance(typeof(T));
                if (target.CastFrom(goo) || target.CastFrom(goo.ScriptVariable())) { value = (T)target; return true; }
            }
            if (goo.ScriptVariable() is T raw) { value = raw; return true; }
            component.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Invalid cast: {goo.TypeName} » {typeof(T).Name}");
            return false;
        }

        public bool SetData(int paramIndex, object data) => Set(Output(paramIndex), $"index {paramIndex}", new[] { data });
        public bool SetData(string paramName, object data) => Set(Output(paramName), paramName, new[] { data });
        public bool SetDataList(int paramIndex, IEnumerable data) => Set(Output(paramIndex), $"index {paramIndex}", data?.Cast<object>() ?? new object[0]);
        public bool SetDataList(string paramName, IEnumerable data) => Set(Output(paramName), paramName, data?.Cast<object>() ?? new object[0]);

        bool Set(IGH_Param param, string key, IEnumerable<object> data)
        {
            if (param == null)
            {
                component.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Output parameter {key} does not exist");
                return false;
            }
            int branch = param.Access == GH_ParamAccess.item ? 0 : Iteration;
            while (param.VolatileData.PathCount <= branch) param.VolatileData.AppendBranch(new IGH_Goo[0]);
            bool ok = true;
            foreach (var item in data)
            {
                var goo = param.ConvertToGoo(item, out string error);
                if (error != null)
                {
                    component.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, error);
                    ok = false;
                    continue;
                }
                param.VolatileData.Append(goo, branch);
            }
            return ok;
        }

        public void AbortComponentSolution() => component.SolutionAborted = true;
    }
}
