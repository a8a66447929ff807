# Builds the program, the stand-ins in stubs/ and the tests with Mono; see README.md.
PORT = /dev/ttyUSB0
MODULE_END = /tmp/y13r-module
CARD = S50
PROGRAM = src/bin/Debug/Y13R.exe
STUBS = stubs/bin/libmodemlines.so stubs/bin/Host.exe stubs/bin/Y13RModule.exe
TESTS = tests/bin/Y13R.Tests.dll
# The modem-line library and the null sound card, for whatever runs the program.
STAND_INS = LD_PRELOAD=$(CURDIR)/stubs/bin/libmodemlines.so ALSA_CONFIG_PATH=$(CURDIR)/stubs/alsa-null.conf
NUNIT = /usr/lib/cli/nunit.framework-2.6.3/nunit.framework.dll

all: $(PROGRAM) $(STUBS) $(TESTS)

$(PROGRAM): src/*.cs src/*.resx src/Properties/* src/Resources/* src/Y13R.csproj
	xbuild /nologo /verbosity:quiet src/Y13R.csproj

stubs/bin/libmodemlines.so: stubs/modemlines.c
	mkdir -p stubs/bin
	gcc -shared -fPIC -O2 -Wall -o $@ $< -ldl

stubs/bin/Host.exe: stubs/Host.cs
	mkdir -p stubs/bin
	mcs -nologo -out:$@ -r:System.dll -r:System.Windows.Forms.dll $<

stubs/bin/Y13RModule.exe: stubs/Y13RModule.cs
	mkdir -p stubs/bin
	mcs -nologo -out:$@ $<

$(TESTS): tests/*.cs $(PROGRAM) stubs/bin/Host.exe
	mkdir -p tests/bin
	cp $(PROGRAM) stubs/bin/Host.exe $(NUNIT) tests/bin/
	mcs -nologo -target:library -out:$@ -r:System.dll -r:System.Drawing.dll -r:System.Windows.Forms.dll \
		-r:tests/bin/Y13R.exe -r:tests/bin/Host.exe -r:tests/bin/nunit.framework.dll tests/*.cs

# The tests start the cable and the module stand-in themselves, on $(PORT).
test: all
	$(STAND_INS) xvfb-run -a -s "-screen 0 1280x900x24" \
		nunit-console -nologo -noshadow -xml=tests/bin/TestResult.xml $(TESTS)

# The cable (as root, for $(PORT)), the module with its card, then the program on the current DISPLAY.
run: $(PROGRAM) $(STUBS)
	socat pty,raw,echo=0,link=$(PORT) pty,raw,echo=0,link=$(MODULE_END) & cable=$$!; \
	trap 'kill $$cable $$module 2>/dev/null' EXIT INT TERM; sleep 1; \
	mono stubs/bin/Y13RModule.exe $(MODULE_END) $(CARD) & module=$$!; \
	$(STAND_INS) mono stubs/bin/Host.exe $(CURDIR)/$(PROGRAM)

clean:
	rm -rf src/bin src/obj stubs/bin tests/bin

.PHONY: all test run clean
