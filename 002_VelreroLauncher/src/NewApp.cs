using System.IO.Compression;
using System.Text.Json;


namespace Velrero.Launcher;

public static class NewApp
{
    private static string VersionsJsonUrl;

    public static void SetVersionsJsonUrl(string url)
    {
        VersionsJsonUrl = url;
    }

    public static async Task<VelreroVersion> GetLatestVersion(string url)
    {
        using var http = new HttpClient();

        // Throws HttpRequestException on a non-success status.
        string raw = await http.GetStringAsync(url);

        var opt = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
        // Property names match case-insensitively, so "fileName" or "FILENAME" both fill FileName.
        // A JSON null body yields a null record; malformed JSON throws JsonException.
        return JsonSerializer.Deserialize<VelreroVersion>(raw, opt);
    }  
    /// <summary>
    /// Where Download saves the release, for the hash check and Unpack.
    /// </summary>
    public static string DownloadedFile => Path.Combine(AppContext.BaseDirectory, "update.zip");

    /// <summary>
    /// Returns "ok", or the failure's message.
    /// </summary>
    public static string Download(string url)
    {
      try
      {
        using var http = new HttpClient();
        // Run off the caller's context, so blocking the UI thread here cannot deadlock.
        File.WriteAllBytes(DownloadedFile, Task.Run(() => http.GetByteArrayAsync(url)).GetAwaiter().GetResult());
        return "ok";
      }
      catch (Exception e)
      {
        return e.Message;
      }
    }

    /// <summary>
    /// Unpacks the downloaded release into bin/ beside the launcher, overwriting what is there.
    /// Returns "ok", or the failure's message.
    /// </summary>
    public static string Unpack()
    {
      try
      {
        var bin = Path.Combine(AppContext.BaseDirectory, "bin");
        using var zip = ZipFile.OpenRead(DownloadedFile);
        foreach (var entry in zip.Entries)
        {
          var target = Path.Combine(bin, entry.FullName);
          Directory.CreateDirectory(Path.GetDirectoryName(target));
          // An entry with no name is a folder, which the line above has made.
          if (entry.Name != "")
            entry.ExtractToFile(target, true);
        }
        return "ok";
      }
      catch (Exception e)
      {
        return e.Message;
      }
    }
    public record VelreroVersion
    {
        public string? FileName { get; init; }
        public string? Url { get; init; }
        public string? Version { get; init; }
        /// <summary>
        /// Absent in the JSON leaves Size at 0.
        /// </summary>
        public long Size { get; init; }
        public string? Sha256 { get; init; }
    }
}
