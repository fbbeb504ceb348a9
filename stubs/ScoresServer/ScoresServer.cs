// Stand-in for the game's high-score server. The game's requests reach it as a proxy (http_proxy);
// it keeps each game's names and scores in memory and answers them best first.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

public static class ScoresServer
{
    /// <summary>The server on the given URL (port 0 takes a free one); myState=write keeps a score, myState=read answers them.</summary>
    public static WebApplication Build(string url)
    {
        WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls(url);
        builder.Logging.ClearProviders();
        WebApplication app = builder.Build();
        var scores = new List<(string game, string name, float score)>();
        app.MapPost("/hiscores.php", async (HttpRequest request) =>
        {
            IFormCollection form = await request.ReadFormAsync();
            string game = form["sendGame"];
            lock (scores)
            {
                switch (form["myState"].ToString())
                {
                    case "write":
                        if (!float.TryParse(form["sendScores"], NumberStyles.Float, CultureInfo.InvariantCulture, out float score))
                            return Results.BadRequest();
                        scores.Add((game, form["sendName"], score));
                        return Results.Text("ok");
                    case "read":
                        return Results.Text(string.Concat(scores.Where(s => s.game == game).OrderByDescending(s => s.score)
                            .Select(s => s.name + " ... " + s.score.ToString("0.00", CultureInfo.InvariantCulture) + "\n")));
                    default:
                        return Results.BadRequest();
                }
            }
        });
        return app;
    }

    public static void Main(string[] args) => Build(args.Length > 0 ? args[0] : "http://127.0.0.1:5080").Run();
}
