/*
 * Reflects over this program's own members and prints, for each declaration site, the names of
 * attributes whose types are defined in this assembly, then calls Describe once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

readonly struct Point(int x)
{
    public readonly int X = x;
}

static class Program
{
    /// <summary>
    /// Returns null for an empty list; otherwise it adds offset to X and joins the names with
    /// commas.
    /// </summary>
    static string? Describe(in Point p, ref readonly int offset, params List<string> names) =>
        names.Count == 0 ? null : $"{p.X + offset}: {string.Join(", ", names)}";

    static T Zero<T>() where T : unmanaged => default;

    // Prints the attributes the compiler attached from this assembly's copy of RuntimeBackports.cs.
    static void Show(string what, ICustomAttributeProvider p) =>
        Console.WriteLine($"{what}: " + string.Join(", ", p.GetCustomAttributes(false)
            .Where(a => a.GetType().Assembly == typeof(Program).Assembly).Select(a => a.GetType().Name)));

    static void Main()
    {
        // Both methods are private static, so GetMethod needs NonPublic and Static to find them.
        var flags = BindingFlags.NonPublic | BindingFlags.Static;
        var describe = typeof(Program).GetMethod(nameof(Describe), flags)!;
        Show("module", typeof(Program).Module);
        Show("struct", typeof(Point));
        Show("method", describe);
        Show("return", describe.ReturnParameter);
        foreach (var p in describe.GetParameters()) Show(p.Name!, p);
        Show("T", typeof(Program).GetMethod(nameof(Zero), flags)!.GetGenericArguments()[0]);
        int offset = 1;
        // The loose strings become the params list, so 41 plus 1 prints "42: a, b".
        Console.WriteLine(Describe(new Point(41), in offset, "a", "b"));
    }
}
