@echo off
rem Registers the 64-bit ZKTeco SDK (zkemkeeper.dll lying beside this script). Run as Administrator.
cd /d "%~dp0"
"%SystemRoot%\System32\regsvr32.exe" /s "%~dp0zkemkeeper.dll"
