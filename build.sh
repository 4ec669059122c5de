#!/usr/bin/env bash
# Installs what this machine lacks, builds the stand-in (stubs/), the library, the example and the
# tests, and runs them under a 32-bit Mono.
#   ./build.sh test      runs the tests; exits non-zero on any failure
#   ./build.sh example   runs the example
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
mono32=$root/.mono32

case $(dpkg --print-architecture) in
    amd64) arch=i386 cc32=(gcc -m32) ccpkg=gcc-multilib ;;
    arm64) arch=armhf cc32=(arm-linux-gnueabihf-gcc) ccpkg=gcc-arm-linux-gnueabihf ;;
    *) echo "build.sh: no 32-bit Mono for $(dpkg --print-architecture)" >&2; exit 1 ;;
esac

# Debian's Mono for the class libraries, the 32-bit C library and a 32-bit C compiler.
if ! command -v mono >/dev/null || ! dpkg -s "libc6:$arch" "zlib1g:$arch" "libgssapi-krb5-2:$arch" "$ccpkg" >/dev/null 2>&1; then
    dpkg --add-architecture "$arch"
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q "libc6:$arch" "zlib1g:$arch" \
        "libgssapi-krb5-2:$arch" "$ccpkg" mono-complete
fi

# The 32-bit Mono runtime can't be installed beside the 64-bit one: unpack it here instead.
if [ ! -x "$mono32/usr/bin/mono-sgen" ]; then
    debs=$(mktemp -d)
    (cd "$debs" && apt-get download "mono-runtime-sgen:$arch" "mono-runtime-common:$arch")
    for deb in "$debs"/*.deb; do dpkg-deb -x "$deb" "$mono32"; done
    sed "s|\$mono_libdir|$mono32/usr/lib|g" "$mono32/etc/mono/config" > "$mono32/config"
    rm -rf "$debs"
fi
run32() { MONO_CONFIG="$mono32/config" "$mono32/usr/bin/mono-sgen" "$@"; }

# Builds a project and puts the stand-in beside its assemblies.
build() {
    dotnet build "$root/$1/$2.csproj" -c Release -nologo -v q
    "${cc32[@]}" -shared -fPIC -O2 -Wall -o "$root/$1/bin/Release/net48/libwin32.so" "$root/stubs/win32.c"
}

case ${1:-test} in
    test)
        build tests Tests
        packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
        status=0
        run32 "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.x86.exe" \
            "$root/tests/bin/Release/net48/Tests.dll" -noshadow | tee "$root/tests/bin/last-run.txt" || status=$?
        # The runner's summary, as one plain line.
        sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' \
            "$root/tests/bin/last-run.txt" | while read -r total errors failed skipped; do
            echo "tests: $((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
        done
        exit $status
        ;;
    example)
        build example Example
        run32 "$root/example/bin/Release/net48/Example.exe"
        ;;
    *)
        echo "usage: ./build.sh test|example" >&2
        exit 2
        ;;
esac
