@echo off
rem STAND-IN for the firmware flasher (the program that writes a firmware image into the light
rem bar through its USB bootloader). It writes nothing to any device: it copies the image into
rem Flasher.store beside itself, in place of the bar's memory, compares the two (fc /b) and
rem prints what that comparison gives. Usage: Flasher.cmd "<image>.hex"
if not exist "%~1" goto missing
echo Image: %~nx1
echo Size: %~z1 bytes
copy /b /y "%~1" "%~dp0Flasher.store" >nul || exit /b 1
fc /b "%~1" "%~dp0Flasher.store"
exit /b %errorlevel%
:missing
echo Error: image not found: %~1
exit /b 1
