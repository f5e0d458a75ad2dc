/*
 * Declares Uses members that exercise nullable, in, ref readonly, unmanaged and params features,
 * then checks by reflection which attributes the compiler emitted. Framework attribute types are
 * read directly, while Own keeps only types defined in this test assembly and compares their
 * names.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.CodeAnalysis;
using Xunit;

public readonly struct Point { }

public static class Uses
{
    public static string? Find(Dictionary<string, string?> map, string key) => map[key];
    public static void Take(in int a, ref readonly int b, params List<string> c) { }
    public static void Zero<T>() where T : unmanaged { }
}

public class AttributeTests
{
    /// <summary>
    /// The default GetMethod lookup finds only public members, and every member of Uses is public
    /// static.
    /// </summary>
    static MethodInfo Method(string name) => typeof(Uses).GetMethod(name)!;

    // Names of the attributes compiled from the file into this assembly, not the framework's.
    static string[] Own(ICustomAttributeProvider p) => p.GetCustomAttributes(false)
        .Where(a => a.GetType().Assembly == typeof(AttributeTests).Assembly)
        .Select(a => a.GetType().Name).ToArray();

    [Fact]
    public void NullableAnnotationsKeepTheirFlags()
    {
        var find = Method(nameof(Uses.Find));
        Assert.Equal(new byte[] { 2 }, find.ReturnParameter.GetCustomAttribute<NullableAttribute>()!.NullableFlags);
        // Flags follow the parameter type in order: the dictionary and its key are non-null (1),
        // and its value is annotated (2).
        Assert.Equal(new byte[] { 1, 1, 2 }, find.GetParameters()[0].GetCustomAttribute<NullableAttribute>()!.NullableFlags);
        // Context flag 1 means unannotated reference types in this method default to not-null.
        Assert.Equal(1, find.GetCustomAttribute<NullableContextAttribute>()!.Flag);
    }

    [Fact]
    public void ModuleCarriesRefSafetyRulesVersion() =>
        Assert.Equal(11, typeof(AttributeTests).Module.GetCustomAttribute<RefSafetyRulesAttribute>()!.Version);

    [Fact]
    public void ReadonlyStructAndInParameterAreMarked()
    {
        Assert.Contains("IsReadOnlyAttribute", Own(typeof(Point)));
        Assert.Contains("IsReadOnlyAttribute", Own(Method(nameof(Uses.Take)).GetParameters()[0]));
    }

    [Fact]
    public void UnmanagedConstraintIsMarked() =>
        Assert.Contains("IsUnmanagedAttribute", Own(Method(nameof(Uses.Zero)).GetGenericArguments()[0]));

    [Fact]
    public void RefReadonlyParameterIsMarked() =>
        Assert.Contains("RequiresLocationAttribute", Own(Method(nameof(Uses.Take)).GetParameters()[1]));

    [Fact]
    public void ParamsCollectionIsMarked() =>
        Assert.Contains("ParamCollectionAttribute", Own(Method(nameof(Uses.Take)).GetParameters()[2]));

    /// <summary>
    /// The attribute type itself must carry EmbeddedAttribute and come from this assembly.
    /// </summary>
    [Fact]
    public void EmbeddedAttributeIsEmbedded() =>
        Assert.Contains("EmbeddedAttribute", Own(typeof(EmbeddedAttribute)));
}
