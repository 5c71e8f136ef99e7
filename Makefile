all:
	dotnet build UPKrepack -o bin
	dotnet build UPKunpack2 -o bin
	gcc -shared -fPIC -o bin/UPKPacker.DLL stubs/UPKPacker.c

test: all
	bash tests/run
