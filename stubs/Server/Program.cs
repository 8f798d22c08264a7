// Stand-in back-office server: listens where --urls says (README: http://127.0.0.1:5080).
Lanvivex.Server.ServerHost.Build(args).Run();
