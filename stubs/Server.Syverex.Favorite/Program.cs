// Stands in for the Favorite service, which can't be had here.
Server.Syverex.Favorite.FavoriteService.Build(args).Run();
