// Stand-in for the site's feed server: a section's articles from a JSON data file, a page at a time.
using System.Text.Json.Nodes;

var articles = JsonNode.Parse(File.ReadAllText(args.FirstOrDefault() ?? "articles.json")).AsArray();
var builder = WebApplication.CreateBuilder();
builder.Logging.ClearProviders();
var app = builder.Build();
app.MapGet("/feed", (int section, int page, int size) =>
    articles.Where(n => (int)n["Section"] == section).Skip((page - 1) * size).Take(size).ToList());
app.Run("http://localhost:5080");
