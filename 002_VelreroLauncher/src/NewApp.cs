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
    public static string Download(string url)
    {
      return "ok";
    }

    public static string Unpack()
    {
      return "ok";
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
