RUN = MONO_IOMAP=all xvfb-run -a mono
LIBS = -r:System.Windows.Forms.dll -r:bin/CarApplet.dll

all: bin/CheckEngine.CE.exe bin/Example.exe bin/AgentTest.exe

bin/CarApplet.dll: stubs/CarApplet.cs
	mkdir -p bin
	mcs -t:library -out:$@ $<
bin/Applets.dll: stubs/Applets.cs bin/CarApplet.dll
	mcs -t:library -out:$@ -r:bin/CarApplet.dll $<
bin/CheckEngine.CE.exe: stubs/CheckEngine.cs bin/Applets.dll
	mcs -out:$@ $(LIBS) -r:bin/Applets.dll $<
bin/CEAgent.dll: src/Agent.cs bin/CarApplet.dll
	mcs -t:library -out:$@ $(LIBS) $<
bin/Example.exe: example/Example.cs bin/CEAgent.dll
	mcs -out:$@ $(LIBS) -r:bin/CEAgent.dll $<
bin/AgentTest.exe: tests/AgentTest.cs bin/CEAgent.dll bin/Applets.dll
	mcs -out:$@ $(LIBS) -r:bin/CEAgent.dll -r:bin/Applets.dll $<

test: all
	$(RUN) bin/AgentTest.exe bin
example: all
	$(RUN) bin/Example.exe bin

.PHONY: all test example
