@echo off
rem Registers the 32-bit ZKTeco SDK (zkemkeeper.dll lying beside this script). Run as Administrator.
cd /d "%~dp0"
"%SystemRoot%\SysWOW64\regsvr32.exe" /s "%~dp0zkemkeeper.dll"
