// Stand-in for the game's run-record server. POST /new-run appends the JSON body as one line to
// runs.jsonl in the working folder, prints it and answers 200. It listens on 127.0.0.1:3000, where
// the host's scene points SaveController's address setting.
WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseUrls("http://127.0.0.1:3000");
WebApplication app = builder.Build();
object fileLock = new object();

app.MapPost("/new-run", async (HttpRequest request) =>
{
    string run = (await new StreamReader(request.Body).ReadToEndAsync()).Replace("\r", "").Replace("\n", "");
    lock (fileLock)
    {
        File.AppendAllText("runs.jsonl", run + "\n");
    }
    Console.WriteLine(run);
    return Results.Ok();
});

app.Run();
