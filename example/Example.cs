#:project ../src/NFOCodec.csproj
using Aldario.Common.NFOCodec;

// 사용법: dotnet run example/Example.cs -- <고객 이름> <비밀 키> <파일 이름>
NFOCode.CreateNfoFile(args[0], args[1], args[2]);
Console.WriteLine(NFODecode.DecodeNfo(args[2]));
