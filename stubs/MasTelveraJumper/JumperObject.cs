// Stand-in helper: base of the host COM object and its sub-objects. COM late binding ignores the case of member names
// and lets a property be called like a method (and a method read like a property); C# 'dynamic' callers do not.
// Members declared on the classes bind as they are; a call that does not bind (other spelling, property called with (),
// method read without ()) falls here and is sent to the member of that name, ignoring case, with ByRef values written back.
using System;
using System.Dynamic;
using System.Linq;
using System.Reflection;

namespace MasTelveraJumper
{
    public abstract class JumperObject : DynamicObject
    {
        public override bool TryGetMember(GetMemberBinder binder, out object result) => Dispatch(binder.Name, new object[0], out result);

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result) => Dispatch(binder.Name, args, out result);

        bool Dispatch(string name, object[] args, out object result)
        {
            result = null;
            var m = GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase) && x.DeclaringType != typeof(DynamicObject) && x.DeclaringType != typeof(object))
                .OrderBy(x => x.GetParameters().Length)
                .FirstOrDefault(x => x.GetParameters().Length >= args.Length && x.GetParameters().Skip(args.Length).All(p => p.IsOptional));
            if (m != null)
            {
                var ps = m.GetParameters();
                var full = new object[ps.Length];
                for (int i = 0; i < ps.Length; i++)
                {
                    Type t = ps[i].ParameterType.IsByRef ? ps[i].ParameterType.GetElementType() : ps[i].ParameterType;
                    full[i] = i < args.Length ? (args[i] == null || t.IsInstanceOfType(args[i]) ? args[i] : Convert.ChangeType(args[i], t)) : ps[i].DefaultValue;
                }
                result = m.Invoke(this, full);
                for (int i = 0; i < args.Length; i++) if (ps[i].ParameterType.IsByRef) args[i] = full[i];
                return true;
            }
            var p = GetType().GetProperties().FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
            if (p == null || args.Length > 0) return false;
            result = p.GetValue(this);
            return true;
        }
    }
}
