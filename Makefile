all:
	dotnet build 001_UPKrepack -o bin
	dotnet build 002_UPKunpack2 -o bin
	gcc -shared -fPIC -o bin/UPKPacker.DLL stubs/UPKPacker.c

test: all
	bash tests/run
