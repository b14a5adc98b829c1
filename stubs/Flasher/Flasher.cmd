@echo off
rem STAND-IN for the firmware flasher (the program that writes a firmware image into the light
rem bar through its USB bootloader). It writes nothing to any device: it prints the lines a
rem flasher prints for the image it is given. Usage: Flasher.cmd "<image>.hex"
if not exist "%~1" goto missing
echo Image: %~nx1
echo Size: %~z1 bytes
for %%p in (0 25 50 75 100) do echo Writing %%p%%
echo Verify OK
echo Done
exit /b 0
:missing
echo Error: image not found: %~1
exit /b 1
