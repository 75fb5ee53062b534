// Stand-in patcher: copies xsp4.exe (args[0] to args[1]) with its Mono.Security.Protocol.Tls references pointed at XspTls and no strong name.
using Mono.Cecil;

class Patch
{
    static void Main(string[] args)
    {
        var module = ModuleDefinition.ReadModule(args[0]);
        var tls = new AssemblyNameReference("XspTls", new System.Version(0, 0, 0, 0));
        module.AssemblyReferences.Add(tls);
        foreach (var type in module.GetTypeReferences())
            if (type.Namespace == "Mono.Security.Protocol.Tls")
                type.Scope = tls;
        module.Assembly.Name.PublicKey = null;
        module.Attributes &= ~ModuleAttributes.StrongNameSigned;
        module.Write(args[1]);
    }
}
