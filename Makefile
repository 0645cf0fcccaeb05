# Builds the stand-ins, the program and its tests with Debian's Mono; see README.md.
OLEDB  = stubs/OleDb/bin/System.Data.OleDb.dll
GDI32  = stubs/gdi32/bin/libGdi32.so
PORTAL = stubs/portal/bin/Portal.exe
EXE    = src/bin/Debug/GaltaTra.exe
# The PROXY_PORT of stubs/install/userconf.csv, where the program looks for the portal.
PORT   = 18080

.PHONY: build test run clean

build: $(OLEDB) $(GDI32) $(PORTAL)
	xbuild /nologo /v:minimal src/GaltaTra.csproj
	xbuild /nologo /v:minimal tests/GaltaTra.Tests.csproj

$(OLEDB): stubs/OleDb/OleDb.cs
	mkdir -p $(@D)
	mcs -nologo -nowarn:436 -target:library -out:$@ -r:System.Data.dll -r:Mono.Data.Sqlite.dll $<

$(GDI32): stubs/gdi32/gdi32.c
	mkdir -p $(@D)
	gcc -shared -fPIC -Wall -o $@ $< -l:libgdiplus.so.0

$(PORTAL): stubs/portal/Portal.cs
	mkdir -p $(@D)
	mcs -nologo -out:$@ $<

# Runs the tests under a virtual X display and closes with the plain "N passed, N failed".
test: build
	cd tests/bin/Debug && xvfb-run -a nunit-console -nologo -noshadow GaltaTra.Tests.dll > test.log 2>&1; \
	status=$$?; grep -v -E '^[0-9:.]+ (GET|POST|CONNECT) ' test.log; \
	sed -n 's/^Tests run: \([0-9]*\), Errors: \([0-9]*\), Failures: \([0-9]*\).*/\1 \2 \3/p' test.log | \
	    awk '{ print "nunit: " $$1 - $$2 - $$3 " passed, " $$2 + $$3 " failed" }'; \
	exit $$status

# Lays out the stand-in installation in run/ and starts the program there, with the portal
# stand-in beside it until the program ends.
run: build
	bash stubs/install/install.sh run
	cd run && { mono ../$(PORTAL) $(PORT) ../src/Properties/UserData.bin ../stubs/portal/accounts.txt > portal.log 2>&1 & \
	    portal=$$!; mono ../$(EXE); status=$$?; kill $$portal; exit $$status; }

clean:
	rm -rf src/bin src/obj tests/bin tests/obj stubs/*/bin run
