using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Microsoft.CSharp;

namespace Velrero.Launcher.Tests;

/// <summary>
/// Runs the launcher's jobs as Program joins them, against a local HTTP listener that serves a
/// manifest and a zip. The tests share config.cfg and bin/ in the output folder, so they stay in
/// one class, which xunit runs one test at a time.
/// </summary>
public class LauncherTests : IDisposable
{
    private static readonly string Dir = AppContext.BaseDirectory;
    private static readonly string ClientExe = Path.Combine(Dir, "bin", "Velrero.Client.exe");
    private readonly HttpListener listener = new HttpListener();
    private readonly string baseUrl;
    private byte[] zip;
    private string manifest;

    public LauncherTests()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        baseUrl = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
        probe.Stop();
        listener.Prefixes.Add(baseUrl);
        listener.Start();
        Task.Run(Serve);
        if (Directory.Exists(Path.GetDirectoryName(ClientExe)))
            Directory.Delete(Path.GetDirectoryName(ClientExe), true);
        File.WriteAllText(Path.Combine(Dir, "config.cfg"), $"Host={baseUrl}manifest.json");
    }

    public void Dispose() => listener.Close();

    private async Task Serve()
    {
        while (listener.IsListening)
        {
            var context = await listener.GetContextAsync();
            var body = context.Request.Url.AbsolutePath == "/release.zip" ? zip : Encoding.UTF8.GetBytes(manifest);
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    /// <summary>
    /// Serves a zip holding a placeholder client of the given version, and its manifest.
    /// </summary>
    private void Publish(string version, string sha256 = null)
    {
        using (var stream = new MemoryStream())
        {
            using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
                archive.CreateEntryFromFile(BuildClient(version), "Velrero.Client.exe");
            zip = stream.ToArray();
        }
        using var sha = SHA256.Create();
        sha256 ??= BitConverter.ToString(sha.ComputeHash(zip)).Replace("-", "");
        manifest = $"{{\"fileName\":\"release.zip\",\"url\":\"{baseUrl}release.zip\",\"version\":\"{version}\",\"size\":{zip.Length},\"sha256\":\"{sha256}\"}}";
    }

    /// <summary>
    /// Compiles a placeholder client with the given file version, which exits as it starts.
    /// </summary>
    private static string BuildClient(string version)
    {
        var exe = Path.Combine(Path.GetTempPath(), $"Velrero.Client.{version}.exe");
        var result = new CSharpCodeProvider().CompileAssemblyFromSource(
            new CompilerParameters { GenerateExecutable = true, OutputAssembly = exe },
            $"[assembly: System.Reflection.AssemblyFileVersion(\"{version}\")] class Client {{ static void Main() {{ }} }}");
        Assert.False(result.Errors.HasErrors);
        return exe;
    }

    /// <summary>
    /// Runs action and closes the message box with the given caption that it shows, as a person
    /// would. A box that never shows fails the test rather than leaving it waiting.
    /// </summary>
    private static void ClosingMessageBox(string caption, Action action)
    {
        var seen = false;
        var ticks = 0;
        using var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (_, _) =>
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Text == caption || ++ticks > 100).ToList())
            {
                seen |= form.Text == caption;
                form.Close();
            }
        };
        timer.Start();
        action();
        Assert.True(seen);
    }

    private static Button ClickUpdate(Form1 form)
    {
        form.Show();
        var button = form.Controls.OfType<Button>().Single();
        button.PerformClick();
        return button;
    }

    [Fact]
    public void NewerReleaseIsDownloadedUnpackedAndStarted()
    {
        Publish("2.0.0.0");
        Assert.True(AppUpdate.IsNewVersion(out var release));

        using var form = new Form1(release);
        ClickUpdate(form);

        Assert.Equal("2.0.0.0", FileVersionInfo.GetVersionInfo(ClientExe).FileVersion);
        Assert.True(form.IsDisposed);
    }

    [Theory]
    [InlineData("2.0.0.0", "2.0.0.0", false)]
    [InlineData("9.0.0.0", "10.0.0.0", true)]
    public void OfferedVersionIsComparedWithTheInstalledClient(string installed, string offered, bool expected)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(ClientExe));
        File.Copy(BuildClient(installed), ClientExe);
        Publish(offered);

        Assert.Equal(expected, AppUpdate.IsNewVersion(out var release));
        Assert.Equal(offered, release.Version);
    }

    [Fact]
    public void HashMismatchIsShownAndNothingIsUnpacked()
    {
        Publish("2.0.0.0", sha256: new string('0', 64));
        Assert.True(AppUpdate.IsNewVersion(out var release));

        using var form = new Form1(release);
        var button = ClickUpdate(form);

        Assert.False(File.Exists(ClientExe));
        Assert.True(button.Enabled);
        Assert.Contains("SHA-256", form.Controls.OfType<Label>().Single().Text);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("Host=ftp://127.0.0.1/manifest.json")]
    public void MissingOrInvalidHostShowsTheConfigurationError(string config)
    {
        var cfg = Path.Combine(Dir, "config.cfg");
        if (config == null)
            File.Delete(cfg);
        else
            File.WriteAllText(cfg, config);

        NewApp.VelreroVersion release = null;
        ClosingMessageBox("Configuration Error", () => Assert.False(AppUpdate.IsNewVersion(out release)));
        Assert.Null(release);
    }

    [Fact]
    public void StoppedHostShowsTheUpdateCheckError()
    {
        listener.Stop();

        NewApp.VelreroVersion release = null;
        ClosingMessageBox("Update Check Error", () => Assert.False(AppUpdate.IsNewVersion(out release)));
        Assert.Null(release);
    }
}
