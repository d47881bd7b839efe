// Stand-in for the game's servers, as a program: starts the directory server, the game server
// and/or the HTTP server on 127.0.0.1 and runs until its standard input closes.
//
//   mono GameServers.exe [--dir PORT --serverlist FILE --version FILE [--versionlist FILE] [--versionext FILE]]
//                        [--game PORT --account NAME:PASSWORD ... [--client-version N] [--res-version TEXT]]
//                        [--http PORT [--root DIR]]
//
// The HTTP server serves DIR, by default the www folder beside the program (HttpServer.Www).
// A port of 0 takes a free one; each server prints the port it listens on.
using System;
using System.Collections.Generic;

namespace GameServers
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var options = new Dictionary<string, string>();
            var accounts = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--account")
                {
                    string[] pair = args[i + 1].Split(new[] { ':' }, 2);
                    accounts[pair[0]] = pair.Length > 1 ? pair[1] : string.Empty;
                }
                else
                    options[args[i]] = args[i + 1];
            }

            var servers = new List<Server>();
            if (options.ContainsKey("--dir"))
            {
                var dir = new DirServer(Get(options, "--serverlist"), Get(options, "--version"),
                    Get(options, "--versionlist"), Get(options, "--versionext"));
                Console.WriteLine("dir server: 127.0.0.1:" + dir.Start(int.Parse(options["--dir"])));
                servers.Add(dir);
            }
            if (options.ContainsKey("--game"))
            {
                var game = new GameServer(accounts, int.Parse(Get(options, "--client-version") ?? "0"),
                    Get(options, "--res-version") ?? string.Empty);
                Console.WriteLine("game server: 127.0.0.1:" + game.Start(int.Parse(options["--game"])));
                servers.Add(game);
            }
            if (options.ContainsKey("--http"))
            {
                var http = new HttpServer(Get(options, "--root") ?? HttpServer.Www);
                Console.WriteLine("http server: 127.0.0.1:" + http.Start(int.Parse(options["--http"])));
                servers.Add(http);
            }
            if (servers.Count == 0)
            {
                Console.Error.WriteLine("usage: GameServers.exe [--dir PORT --serverlist FILE --version FILE ...] [--game PORT --account NAME:PASSWORD ...] [--http PORT [--root DIR]]");
                return 2;
            }
            Console.Out.Flush();
            while (Console.In.ReadLine() != null)
            {
            }
            foreach (Server server in servers)
                server.Stop();
            return 0;
        }

        static string Get(Dictionary<string, string> options, string name)
        {
            string value;
            return options.TryGetValue(name, out value) ? value : null;
        }
    }
}
