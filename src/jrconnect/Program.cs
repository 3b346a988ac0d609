// Builds the application from the command-line arguments and runs it.
new jrconnect.Application(args).Run();
