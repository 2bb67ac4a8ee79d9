/*
 * Tests ResourceReader by compiling small libraries from source into the Resources folder of a
 * fresh temporary current directory, calling Init, then asking for names. Answer builds a class
 * whose GetResource returns its own type name for one name and null otherwise, so each result
 * shows which library answered.
 */
using System.CodeDom.Compiler;
using System.IO;
using Microsoft.CSharp;
using Resources;
using Xunit;

public class ResourceReaderTests
{
    /// <summary>
    /// Compiles each source into its file name under Resources in a new current directory, then calls Init.
    /// </summary>
    private static void InitWith(params string[] filesAndSources)
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(dir, "Resources"));
        // The directory is changed before Init because the helper expects Init to find Resources
        // from the current directory.
        Directory.SetCurrentDirectory(dir);
        for (int i = 0; i < filesAndSources.Length; i += 2)
        {
            CompilerParameters options = new CompilerParameters();
            options.OutputAssembly = Path.Combine(dir, "Resources", filesAndSources[i]);
            // Any compile error fails the test here, before Init runs.
            Assert.Empty(new CSharpCodeProvider().CompileAssemblyFromSource(options, filesAndSources[i + 1]).Errors);
        }
        ResourceReader.Init();
    }

    private static string Answer(string type, string name)
    {
        return "public class " + type + " { public static object GetResource(string n) { return n == \"" + name + "\" ? \"" + type + "\" : null; } }";
    }

    [Fact]
    public void InitLoadsLibraryFromResources()
    {
        InitWith("a.dll", Answer("A", "x"));
        Assert.Equal("A", ResourceReader.GetResource("x"));
    }

    [Fact]
    public void GetResourceAsksEachLibraryUntilOneAnswers()
    {
        // Here "x" is answered only by B, "y" only by C, and "z" by neither, so the reader must
        // move past a null answer.
        InitWith("b.dll", Answer("B", "x"), "c.dll", Answer("C", "y"));
        Assert.Equal("B", ResourceReader.GetResource("x"));
        Assert.Equal("C", ResourceReader.GetResource("y"));
        Assert.Null(ResourceReader.GetResource("z"));
    }

    [Fact]
    public void InitLoadsDllInAnyCaseAndPassesOverOtherFiles()
    {
        InitWith("D.DLL", Answer("D", "x"), "e.txt", Answer("E", "y"));
        Assert.Equal("D", ResourceReader.GetResource("x"));
        Assert.Null(ResourceReader.GetResource("y"));
    }

    [Fact]
    public void InitKeepsFirstTypeWithGetResourceAndPassesOverLibraryWithout()
    {
        InitWith("f.dll", "public class F { }", "g.dll", "public class G0 { } " + Answer("G", "x") + " public class G1 { }");
        Assert.Equal("G", ResourceReader.GetResource("x"));
        Assert.Null(ResourceReader.GetResource("y"));
    }
}
