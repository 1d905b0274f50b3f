// Stand-in for the company's server (which cannot be had here): it serves the .aspx pages the app asks
// for as plain HTML made from the request itself (the page's name and the query values it received).
// Usage: dotnet run --project stubs/AppServer [port]   (default 5080, on 127.0.0.1)
using System.IO;
using System.Net;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;

public static class AppServer
{
	public const int DefaultPort = 5080;

	public static void Main(string[] args) => Create(args.Length > 0 ? int.Parse(args[0]) : DefaultPort).Run();

	public static WebApplication Create(int port)
	{
		var builder = WebApplication.CreateSlimBuilder();
		builder.WebHost.UseUrls("http://127.0.0.1:" + port);
		var app = builder.Build();
		app.MapGet("/{**path}", (HttpRequest request) => request.Path.Value.EndsWith(".aspx") ? Results.Content(Page(request), "text/html; charset=utf-8") : Results.NotFound());
		return app;
	}

	static string Page(HttpRequest request)
	{
		var name = WebUtility.HtmlEncode(Path.GetFileNameWithoutExtension(request.Path.Value));
		var page = new StringBuilder("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + name + "</title></head><body><h1>" + name + "</h1><dl>");
		foreach (var (key, value) in request.Query)
			page.Append("<dt>" + WebUtility.HtmlEncode(key) + "</dt><dd>" + WebUtility.HtmlEncode(value) + "</dd>");
		return page.Append("</dl></body></html>").ToString();
	}
}
