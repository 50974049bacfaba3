// Stand-in for the roster-sharing server, written from the game's calls only. It keeps the uploaded
// rosters with their details in the folder given as --store and answers:
//   POST rostersharing3/upload.php            fileToUpload (the GameDB), name, creator, description
//                                             -> "##No Error##", "##Corrupt##" (not an SQLite file) or "##Error##"
//   POST rostersharing3/getrosterdetials.php  resultsperpage, orderby (uploadid), search, page
//                                             -> per row: uploadid;;;name;;;creator;;;description;;;upload date;;;
//                                                total matching the search;;;file name;;; then ##totresults##;;;<rows sent>
//   GET  rostersharing3/<file name>           the uploaded file
// Start: dotnet run --project stubs/RosterShare -- --urls http://127.0.0.1:8091 --store DIR
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

public class RosterShareServer
{
	public class SharedRoster
	{
		public int uploadid { get; set; }
		public string name { get; set; }
		public string creator { get; set; }
		public string description { get; set; }
		public string uploaddate { get; set; }
		public string file { get; set; }
	}

	static readonly byte[] sqliteHeader = Encoding.ASCII.GetBytes("SQLite format 3\0");

	readonly string store;
	readonly string indexPath;
	readonly object gate = new object();
	List<SharedRoster> rosters = new List<SharedRoster>();

	public RosterShareServer(string storeDir)
	{
		store = storeDir;
		Directory.CreateDirectory(store);
		indexPath = Path.Combine(store, "rosters.json");
		if (File.Exists(indexPath))
			rosters = JsonSerializer.Deserialize<List<SharedRoster>>(File.ReadAllText(indexPath));
	}

	public static void Main(string[] args)
	{
		Create(args).Run();
	}

	// args as on the command line: --urls http://127.0.0.1:PORT --store DIR (default: ./rostershare-store)
	public static WebApplication Create(string[] args)
	{
		WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
		WebApplication app = builder.Build();
		RosterShareServer server = new RosterShareServer(app.Configuration["store"] ?? "rostershare-store");
		app.MapPost("/rostersharing3/upload.php", (Func<HttpRequest, Task<string>>)server.Upload).DisableAntiforgery();
		app.MapPost("/rostersharing3/getrosterdetials.php", (Func<HttpRequest, Task<string>>)server.Search).DisableAntiforgery();
		app.MapGet("/rostersharing3/{file}", (Func<string, IResult>)server.Serve);
		return app;
	}

	async Task<string> Upload(HttpRequest request)
	{
		if (!request.HasFormContentType)
			return "##Error##";
		IFormCollection form = await request.ReadFormAsync();
		IFormFile upload = form.Files["fileToUpload"];
		if (upload == null)
			return "##Error##";
		MemoryStream data = new MemoryStream();
		await upload.CopyToAsync(data);
		byte[] bytes = data.ToArray();
		if (bytes.Length < sqliteHeader.Length || !bytes.Take(sqliteHeader.Length).SequenceEqual(sqliteHeader))
			return "##Corrupt##";
		lock (gate)
		{
			SharedRoster roster = new SharedRoster();
			roster.uploadid = rosters.Count == 0 ? 1 : rosters.Max(r => r.uploadid) + 1;
			roster.name = form["name"].ToString();
			roster.creator = form["creator"].ToString();
			roster.description = form["description"].ToString();
			roster.uploaddate = DateTime.UtcNow.ToString("yyyy-MM-dd");
			roster.file = "roster" + roster.uploadid + ".db";
			File.WriteAllBytes(Path.Combine(store, roster.file), bytes);
			rosters.Add(roster);
			File.WriteAllText(indexPath, JsonSerializer.Serialize(rosters));
		}
		return "##No Error##";
	}

	async Task<string> Search(HttpRequest request)
	{
		IFormCollection form = request.HasFormContentType ? await request.ReadFormAsync() : FormCollection.Empty;
		int perPage;
		int page;
		if (!int.TryParse(form["resultsperpage"].ToString(), out perPage) || perPage < 1)
			perPage = 10;
		if (!int.TryParse(form["page"].ToString(), out page) || page < 1)
			page = 1;
		string search = form["search"].ToString().Trim();

		List<SharedRoster> matching;
		lock (gate)
		{
			matching = rosters.Where(r => search.Length == 0
				|| r.name.Contains(search, StringComparison.OrdinalIgnoreCase)
				|| r.creator.Contains(search, StringComparison.OrdinalIgnoreCase)
				|| r.description.Contains(search, StringComparison.OrdinalIgnoreCase)).ToList();
		}
		// the game orders by uploadid: newest first
		matching = matching.OrderByDescending(r => r.uploadid).ToList();

		List<SharedRoster> rows = matching.Skip((page - 1) * perPage).Take(perPage).ToList();
		StringBuilder reply = new StringBuilder();
		foreach (SharedRoster r in rows)
		{
			foreach (string cell in new string[] { r.uploadid.ToString(), r.name, r.creator, r.description, r.uploaddate, matching.Count.ToString(), r.file })
				reply.Append(cell).Append(";;;");
		}
		reply.Append("##totresults##;;;").Append(rows.Count);
		return reply.ToString();
	}

	IResult Serve(string file)
	{
		SharedRoster roster;
		lock (gate)
		{
			roster = rosters.FirstOrDefault(r => r.file == file);
		}
		if (roster == null)
			return Results.NotFound();
		return Results.File(Path.Combine(Path.GetFullPath(store), roster.file), "application/octet-stream");
	}
}
