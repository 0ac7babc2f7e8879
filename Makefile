# make test: builds the program and its tests and runs the tests; make run [PROJECT=x.fmproj]: starts it.
# Mono's registry lacks HKCU\Software\Classes, which Windows always has and Form1 registers .fmproj under.
REGISTRY = $(HOME)/.mono/registry/CurrentUser/software/classes
# Mono's file dialogs open in ~/Desktop and refuse every file name while it is missing.
DESKTOP = $(HOME)/Desktop

build:
	xbuild /nologo /v:minimal src/FolderMerger16.csproj

test:
	xbuild /nologo /v:minimal tests/FolderMerger16.Tests/FolderMerger16.Tests.csproj
	mkdir -p $(REGISTRY) $(DESKTOP)
	MONO_IOMAP=all timeout 900 xvfb-run -a nunit-console -domain=None -nologo -noresult tests/FolderMerger16.Tests/bin/Debug/FolderMerger16.Tests.dll

run: build
	mkdir -p $(REGISTRY) $(DESKTOP)
	MONO_IOMAP=all mono src/bin/Debug/FolderMerger16.exe $(if $(PROJECT),"$(PROJECT)")

.PHONY: build test run
