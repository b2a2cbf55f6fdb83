// Back-end stand-in for the app's REST API. Run:
//   dotnet run --project stubs/BackEnd -- --urls http://127.0.0.1:5080
// (or --Port=5080; --DataFile=<path> to seed from another file).
using System.Threading.Tasks;

namespace BackEnd;

public static class Program
{
    public static Task Main(string[] args) => BackEndServer.Build(args).RunAsync();
}
