SOURCES = $(wildcard src/*.cs)

all: bin/Security.exe bin/libAlgorithms.so

bin/Security.exe: $(SOURCES) src/app.config
	mkdir -p bin
	mcs -target:winexe -r:System.Windows.Forms.dll -r:System.Drawing.dll -out:$@ $(SOURCES)
	cp src/app.config bin/Security.exe.config

bin/libAlgorithms.so: stubs/Algorithms.cpp
	mkdir -p bin
	g++ -shared -fPIC -o $@ $< -lcryptopp

bin/Tests.exe: tests/Tests.cs bin/Security.exe
	mcs -r:bin/Security.exe -out:$@ tests/Tests.cs

test: all bin/Tests.exe
	mono bin/Tests.exe

run: all
	mono bin/Security.exe

.PHONY: all test run
