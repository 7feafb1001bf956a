#!/usr/bin/env bash
# Makes the app's Resource class from its Android resources with Debian's aapt, as the Android build
# does: file names are lowercased for aapt, and each id keeps the case of its file name in C#.
# Usage: MakeResource.sh <Resources folder> <AndroidManifest.xml> <output folder> <namespace>
set -euo pipefail
src=$1 manifest=$2 out=$3 namespace=$4
rm -rf "$out/res" && mkdir -p "$out/res"
: > "$out/names.txt"
(cd "$src" && find . -type f) | while read -r file; do
  base=$(basename "$file") && lower=$(echo "$base" | tr 'A-Z' 'a-z')
  mkdir -p "$out/res/$(dirname "$file")" && cp "$src/$file" "$out/res/$(dirname "$file")/$lower"
  echo "${lower%%.*} ${base%%.*}" >> "$out/names.txt"
done
aapt package -f -M "$manifest" -S "$out/res" -I /usr/share/android-framework-res/framework-res.apk -J "$out" --output-text-symbols "$out"
awk -v ns="$namespace" '
  FNR == NR { name[$1] = $2; next }
  $1 == "int" {
    kind = $2; id = ($3 in name) ? name[$3] : $3
    classes[kind] = classes[kind] sprintf("            public const int %s = %s;\n", id, $4)
  }
  END {
    split("anim Animation array Array attr Attribute color Color dimen Dimension drawable Drawable id Id layout Layout mipmap Mipmap raw Raw string String style Style xml Xml", map, " ")
    for (i = 1; i < length(map); i += 2) title[map[i]] = map[i + 1]
    print "// Made at build time by MakeResource.sh from aapt'"'"'s R.txt; not edited by hand."
    print "namespace " ns "\n{\n    public partial class Resource\n    {"
    first = 1
    for (kind in classes) {
      if (!first) print ""
      first = 0
      print "        public static class " title[kind] "\n        {\n" classes[kind] "        }"
    }
    print "    }\n}"
  }' "$out/names.txt" "$out/R.txt" > "$out/Resource.designer.cs"
