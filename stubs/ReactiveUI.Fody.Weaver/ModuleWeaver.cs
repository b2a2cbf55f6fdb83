// Stands in for the weaver of ReactiveUI.Fody (package not served). In every type that implements
// ReactiveUI.IReactiveObject, the setter of each auto-property marked [Reactive] (or a settable
// [ObservableAsProperty]) becomes this.RaiseAndSetIfChanged(ref <backing field>, value, "Name").
using System.Collections.Generic;
using System.Linq;
using Fody;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace ReactiveUI.Fody
{
    public class ModuleWeaver : BaseModuleWeaver
    {
        private static readonly string[] Attributes =
        {
            "ReactiveUI.Fody.Helpers.ReactiveAttribute",
            "ReactiveUI.Fody.Helpers.ObservableAsPropertyAttribute",
        };

        public override void Execute()
        {
            var raiseAndSetIfChanged = ModuleDefinition.ImportReference(
                FindTypeDefinition("ReactiveUI.IReactiveObjectExtensions").Methods.Single(x => x.Name == "RaiseAndSetIfChanged"));
            var woven = 0;

            foreach (var type in ModuleDefinition.GetTypes().Where(IsReactiveObject))
            {
                // A property marked [ObservableAsProperty] gets the same setter as [Reactive] here
                // and its getter is left alone, whereas ReactiveUI.Fody rewrites such a getter to
                // read an ObservableAsPropertyHelper's Value.
                foreach (var property in type.Properties.Where(x => x.CustomAttributes.Any(a => Attributes.Contains(a.AttributeType.FullName))))
                {
                    // Hand-written setters raise their own notifications; only auto-properties are woven.
                    if (property.SetMethod == null || !property.SetMethod.CustomAttributes.Any(a => a.AttributeType.Name == "CompilerGeneratedAttribute"))
                    {
                        continue;
                    }

                    var backingField = (FieldReference)property.GetMethod.Body.Instructions.Single(x => x.Operand is FieldReference).Operand;
                    var raise = new GenericInstanceMethod(raiseAndSetIfChanged);
                    raise.GenericArguments.Add(type);
                    raise.GenericArguments.Add(property.PropertyType);

                    var body = property.SetMethod.Body;
                    body.Instructions.Clear();
                    var il = body.GetILProcessor();
                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(OpCodes.Ldflda, backingField);
                    il.Emit(OpCodes.Ldarg_1);
                    il.Emit(OpCodes.Ldstr, property.Name);
                    il.Emit(OpCodes.Call, raise);
                    il.Emit(OpCodes.Pop);
                    il.Emit(OpCodes.Ret);
                    woven++;
                }
            }

            WriteInfo($"ReactiveUI: {woven} properties woven");
        }

        public override IEnumerable<string> GetAssembliesForScanning()
        {
            yield return "ReactiveUI";
        }

        private static bool IsReactiveObject(TypeDefinition type)
        {
            for (var t = type; t != null; t = t.BaseType?.Resolve())
            {
                if (t.Interfaces.Any(x => x.InterfaceType.FullName == "ReactiveUI.IReactiveObject"))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
