#!/bin/bash
# Stops what start.sh started: the SQL Server stand-in and its PostgreSQL.
exec "$(dirname "$0")/start.sh" stop
