#!/usr/bin/env bash
# Builds mailimage, then runs it as a user would, against the Outlook stand-in, and checks what it prints.
cd "$(dirname "$0")" || exit 1
dotnet build src -nologo -v q || exit 1
app=$PWD/src/bin/Debug/net10.0/mailimage
tmp=$(mktemp -d) && cd "$tmp" || exit 1
printf 'not a real png' > selfie.png
pass=0 fail=0
check() { # expected output, expected exit code, then the arguments
  out=$("$app" "${@:3}"); code=$?
  if [ "$out" = "$1" ] && [ "$code" = "$2" ]; then pass=$((pass + 1))
  else fail=$((fail + 1)); printf 'FAIL: mailimage %s (exit %s)\n%s\n' "${*:3}" "$code" "$out"; fi
}
mail=$'Subject: Hello from SCaN\nThis is an image from the Space Communication and Networks demo.'
check $'To: bob@example.com\n'"$mail"$'\nAttachment: '"$(pwd -P)"'/selfie.png (14 bytes)' 0 bob@example.com selfie.png
check $'To: nobody\n'"$mail" 0
rm -rf "$tmp"
echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
